using System;
using Monetization.Payments;

namespace Example
{
    /// <summary>
    /// Stand-in for the desktop program's purchase: an offer with a new payment session.
    /// </summary>
    public class ExamplePaymentInfo : IPaymentInfo
    {
        public ExamplePaymentInfo(IOffer offer)
        {
            Offer = offer;
            PaymentSessionId = Guid.NewGuid();
        }

        public IOffer Offer { get; }
        public Guid PaymentSessionId { get; }
    }
}
