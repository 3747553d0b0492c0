/*
 * Turns a payment info into a one-step FastSpring checkout link. The offer's product is mapped to
 * a store product id, and that id, the offer price, the session id as a string and the currency
 * code go into FastSpringPayment.CreateOneStepPayment. The session GUID is then set on the
 * payment, and its generated link is returned.
 */
using System;
using Common.Tools;

namespace Monetization.Payments
{
    public class FacFastSpringLinkGenerator : ILinkGenerator
    {
        public string GenerateLinkFor(IPaymentInfo paymentInfo)
        {
            var facFastSpringPayment = FastSpringPayment.CreateOneStepPayment(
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
                    return "dravotoaudioconverterinfinitepackunlimited";
                case (Products.FacYear):
                    return "dravotoaudioconverterinfinitepack1year";
                case (Products.None):
                    throw new InvalidOperationException("Unknown product");
            }
            // Reached by any Products value other than FacUnlimited, FacYear or None.
            throw new ArgumentOutOfRangeException();
        }
    }
}
