/*
 * Makes each pack's offers from price providers: the seven pack methods return a sequence built
 * from subscription prices, while the exit and super-sale methods return a single offer built from
 * one unlimited price.
 */
using System.Collections.Generic;
using Monetization.Payments.PriceProvidersInterfaces;

namespace Monetization.Payments
{
    public interface IPackOffersFactory
    {
        IEnumerable<IOffer> GetWebPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider);

        IEnumerable<IOffer> GetGoldPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider);

        IEnumerable<IOffer> GetMegaPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider);

        IEnumerable<IOffer> GetMp3PackOffers(ISubscriptionPricesProvider subscriptionPricesProvider);

        IEnumerable<IOffer> GetSubtitlesPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider);

        IEnumerable<IOffer> GetSuperSpeedPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider);

        IEnumerable<IOffer> GetRemoveBrandingPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider);

        /// <summary>
        /// Takes only an unlimited price, so the exit offer rests on a single price rather than a
        /// set of periods.
        /// </summary>
        IOffer GetPackThroughExitOffer(IUnlimitedPriceProvider exitOfferPriceProvider);

        IOffer GetSuperSalePackOffer(IUnlimitedPriceProvider superSalePriceProvider);
    }
}
