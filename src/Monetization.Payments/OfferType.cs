/*
 * Names which offer variant an offer is, independent of its pack.
 */
namespace Monetization.Payments
{
    public enum OfferType
    {
        Advanced6,
        Advanced6WithRemovingBranding2013,
        AdvancedAnnual2013,
        FvdPremiumPackInfinite2013
    }
}
