namespace Monetization.Payments
{
    public interface IOffer
    {
        double Price { get; }
        Products Product { get; }
        PackType Pack { get; }
        OfferType Type { get; }
        Currency Currency { get; }

        /// <summary>
        /// The price shown struck through beside Price; 0 when the offer has none.
        /// </summary>
        double CrossedOutPrice { get; }
    }
}
