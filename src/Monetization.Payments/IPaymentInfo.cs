/*
 * A purchase: the offer bought and its payment session id.
 */
using System;

namespace Monetization.Payments
{
    public interface IPaymentInfo
    {
        IOffer Offer { get; }
        Guid PaymentSessionId { get; }
    }
}
