/*
 * Builds a direct contextual-commerce payment link for an offer. The country, analytics sender and
 * URI provider are given once to the constructor and reused for every link. Each call creates a
 * new DirectContextualCommercePayment from them, the offer price and the canonical product id that
 * OfferNameToCanonicalProductIdMapping returns for the offer's product. It then sets the payment
 * session GUID and returns the generated link.
 */
using Common.Tools;
using Monetization.Payments.DefaultPaymentUriProviders;

namespace Monetization.Payments
{
    public class FvcFastSpringLinkGenerator : ILinkGenerator
    {
        private readonly string _country;
        private readonly IWebPaymentAnalyticsSender _webPaymentAnalyticsSender;
        private readonly IUriProvider _contextualCommerceUriProvider;

        public FvcFastSpringLinkGenerator(string country, IWebPaymentAnalyticsSender webPaymentAnalyticsSender, IUriProvider contextualCommerceUriProvider)
        {
            _country = country;
            _webPaymentAnalyticsSender = webPaymentAnalyticsSender;
            _contextualCommerceUriProvider = contextualCommerceUriProvider;
        }

        public string GenerateLinkFor(IPaymentInfo paymentInfo)
        {
            var contextualPayment = new DirectContextualCommercePayment(
                _webPaymentAnalyticsSender,
                paymentInfo.Offer.Price,
                _contextualCommerceUriProvider,
                OfferNameToCanonicalProductIdMapping.GetCanonicalProductId(paymentInfo.Offer.Product),
                _country);
            contextualPayment.SetPaymentSessionGuid(paymentInfo.PaymentSessionId);

            return contextualPayment.GenerateLink();
        }
    }
}
