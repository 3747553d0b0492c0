/*
 * Builds the same kind of link as FacFastSpringLinkGenerator, but through
 * FastSpringPayment.CreateTwoStepTestStorePayment and with its own product ids, which are the
 * one-step ids with a "ppt" suffix. The price, session id string and currency code are passed in
 * the same order, the session GUID is set, and the generated link is returned. None throws
 * InvalidOperationException, and any unmapped product throws ArgumentOutOfRangeException.
 */
using System;
using Common.Tools;

namespace Monetization.Payments
{
    public class FacFastspringWithPaypalLinkGenerator : ILinkGenerator
    {
        public string GenerateLinkFor(IPaymentInfo paymentInfo)
        {
            var facFastSpringPayment = FastSpringPayment.CreateTwoStepTestStorePayment(

                GetProductId(paymentInfo.Offer.Product),
                null,
                paymentInfo.Offer.Price,
                paymentInfo.PaymentSessionId.ToString(),
                paymentInfo.Offer.Currency.ToCurrencyCode());
            facFastSpringPayment.SetPaymentSessionGuid(paymentInfo.PaymentSessionId);

            return facFastSpringPayment.GenerateLink();
        }

        private static string GetProductId(Products product)
        {
            switch (product)
            {
                case (Products.FacUnlimited):
                    return "dravotoaudioconverterinfinitepackunlimitedppt";
                case (Products.FacYear):
                    return "dravotoaudioconverterinfinitepack1yearppt";
                case (Products.None):
                    throw new InvalidOperationException("Unknown product");
            }
            throw new ArgumentOutOfRangeException();
        }
    }
}
