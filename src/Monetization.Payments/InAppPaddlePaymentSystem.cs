/*
 * Takes a payment by first generating a link from the payment info. It then reports the payment
 * session to analytics and finally opens the link in the app together with the offer's pack, type
 * and product.
 */
using Common.Tools;

namespace Monetization.Payments
{
    public class InAppPaddlePaymentSystem : IPaymentSystem
    {
        private readonly ILinkGenerator _paymentLinkGenerator;
        private readonly IWebPaymentAnalyticsSender _paymentAnalyticsSender;
        private readonly IInAppOpener _inAppOpener;

        public InAppPaddlePaymentSystem(ILinkGenerator paymentLinkGenerator, IWebPaymentAnalyticsSender paymentAnalyticsSender, IInAppOpener inAppOpener)
        {
            this._paymentLinkGenerator = paymentLinkGenerator;
            this._paymentAnalyticsSender = paymentAnalyticsSender;
            this._inAppOpener = inAppOpener;
        }

        public void Pay(IPaymentInfo paymentInfo)
        {
            // The link is generated first, so if generation throws, neither the analytics send nor
            // the in-app opening takes place.
            var link = this._paymentLinkGenerator.GenerateLinkFor(paymentInfo);
            // The analytics sender may be null; the send is then skipped and the link still opens.
            this._paymentAnalyticsSender?.Send(paymentInfo.PaymentSessionId);
            this._inAppOpener.OpenInApp(
                link, paymentInfo.Offer.Pack, paymentInfo.Offer.Type, paymentInfo.Offer.Product);
        }
    }
}
