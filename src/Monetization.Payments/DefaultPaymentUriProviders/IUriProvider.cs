/*
 * Builds a checkout URI from the query values a payment collects.
 */
using System;

namespace Monetization.Payments.DefaultPaymentUriProviders
{
    public interface IUriProvider
    {
        Uri ProvideUri(PaymentQueryParametersModel queryParameters);
    }
}
