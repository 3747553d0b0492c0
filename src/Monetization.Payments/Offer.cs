/*
 * Immutable offer data: price, product, pack, offer type, currency, optional coupon and
 * crossed-out price, all fixed at construction.
 */
namespace Monetization.Payments
{
    public class Offer : IOffer
    {
        /// <summary>
        /// A crossed-out price of 0 means the offer shows none.
        /// </summary>
        public Offer(double price, Products product, PackType pack, OfferType type, Currency currency, string coupon = null, double crossedOutPrice = 0)
        {
            Price = price;
            Product = product;
            Pack = pack;
            Type = type;
            Currency = currency;
            // The coupon defaults to null, meaning the offer has none.
            Coupon = coupon;
            CrossedOutPrice = crossedOutPrice;
        }

        public double Price { get; }
        public Products Product { get; }
        public PackType Pack { get; }
        public OfferType Type { get; }
        public Currency Currency { get; }
        /// <summary>
        /// Coupon is not part of IOffer, so code holding an IOffer must cast to Offer to read it.
        /// </summary>
        public string Coupon { get; }
        public double CrossedOutPrice { get; }
    }
}
