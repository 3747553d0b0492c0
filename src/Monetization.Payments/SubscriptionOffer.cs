namespace Monetization.Payments
{
    public class SubscriptionOffer : Offer
    {
        /// <summary>
        /// A renewal price of 0 means the subscription renews at its own price.
        /// </summary>
        public SubscriptionOffer(double price, Products product, PackType pack, OfferType type, Currency currency, string coupon = null, double crossedOutPrice = 0, double renewalPrice = 0)
            : base(price, product, pack, type, currency, coupon, crossedOutPrice)
        {
            RenewalPrice = renewalPrice;
        }

        public double RenewalPrice { get; }
    }
}
