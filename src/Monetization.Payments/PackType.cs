/*
 * Which pack an offer belongs to, from single features to all-inclusive and premium.
 */
namespace Monetization.Payments
{
    public enum PackType
    {
        Universal,
        EncodersGold,
        AllInclusive,
        Mp3,
        Subtitles,
        Superspeed,
        RemoveBranding,
        ThroughExitOffer,
        AllInclusiveSale,
        Premium
    }
}
