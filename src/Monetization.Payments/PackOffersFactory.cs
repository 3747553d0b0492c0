/*
 * Builds the offers for each feature pack. Every Get...PackOffers method returns three offers in a
 * fixed order: a short-period subscription, an annual subscription and a one-off unlimited offer.
 * The exit and super-sale methods each return a single unlimited offer. All offers use the
 * currency read once in the constructor. Split tests decide at call time which products and price
 * getters are used: most packs follow WeekAdvancedSubscriptionSplitTest through
 * IsWeekAdvancedSubscription, while the mega pack follows NewMegaPackOfferSplitTest. The price
 * provider arrives as ISubscriptionPricesProvider but is cast to narrower interfaces, so it must
 * implement the ones the chosen branch needs.
 */
using System.Collections.Generic;
using SplitTesting;
using SplitTesting.Tests;
using Monetization.Payments.PriceProvidersInterfaces;

namespace Monetization.Payments
{
    public class PackOffersFactory : IPackOffersFactory
    {
        /// <summary>
        /// Set once from IOfferCurrencyProvider in the constructor and shared by every offer this
        /// instance builds; the provider is not asked again afterwards.
        /// </summary>
        private readonly Currency _currency;

        public PackOffersFactory(IOfferCurrencyProvider offerCurrencyProvider)
        {
            _currency = offerCurrencyProvider.GetCurrency();
        }

        /// <summary>
        /// True only when WeekAdvancedSubscriptionSplitTest has been added and its group is
        /// Enabled. The &amp;&amp; skips GetSplitTestGroupFor when the test was never added, so in
        /// that case the result is false and every pack using this property takes its discount
        /// branch. The property is evaluated on each access, so each method sees the split test
        /// state at its own call time.
        /// </summary>
        private bool IsWeekAdvancedSubscription
        {
            get
            {
                return SplitTests.WasAdded<WeekAdvancedSubscriptionSplitTest>()
                    && SplitTests.GetSplitTestGroupFor<WeekAdvancedSubscriptionSplitTest>() == WeekAdvancedSubscriptionSplitTest.Groups.Enabled;   
            }
        }

        #region Web pack offers

        public IEnumerable<IOffer> GetWebPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            // A direct cast: a provider that does not implement
            // ICrossedOutSubscriptionPricesProvider throws InvalidCastException here, before
            // either branch runs. Both branches take their crossed-out prices from this reference.
            var premiumPackPricesProvider = (ICrossedOutSubscriptionPricesProvider) subscriptionPricesProvider;

            // Enabled branch: prices come from the plain ISubscriptionPricesProvider getters, and
            // the products are FvdPremiumPackSub6Month, FvdPremiumPackSubAnnual and
            // FvdPremiumPackInfinite.
            if (IsWeekAdvancedSubscription)
            {
                // In this branch the short-period offer carries
                // OfferType.Advanced6WithRemovingBranding2013 and the annual one carries
                // Advanced6. The discount branch below uses Advanced6 and AdvancedAnnual2013
                // instead.
                var webPackMonth6 = new SubscriptionOffer(
                    subscriptionPricesProvider.GetShortPeriodPrice(),
                    Products.FvdPremiumPackSub6Month,
                    PackType.Universal,
                    OfferType.Advanced6WithRemovingBranding2013,
                    _currency,
                    null,
                    premiumPackPricesProvider.GetCrossedOutShortPeriodPrice());

                var webPackAnnual = new SubscriptionOffer(
                    subscriptionPricesProvider.GetLongPeriodPrice(),
                    Products.FvdPremiumPackSubAnnual,
                    PackType.Universal,
                    OfferType.Advanced6,
                    _currency,
                    null,
                    premiumPackPricesProvider.GetCrossedOutLongPeriodPrice());

                // The unlimited offer is a plain Offer rather than a SubscriptionOffer, though it
                // still gets a crossed-out price.
                var webPackUnlimited = new Offer(
                    subscriptionPricesProvider.GetUnlimitedPeriodPrice(),
                    Products.FvdPremiumPackInfinite,
                    PackType.Universal,
                    OfferType.FvdPremiumPackInfinite2013,
                    _currency,
                    null,
                    premiumPackPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

                return new IOffer[] { webPackMonth6, webPackAnnual, webPackUnlimited };
            }
            else
            {
                // Discount branch: the provider must also implement
                // IAdvancedSubscriptionPricesProvider, or this cast throws InvalidCastException.
                // Both subscriptions use its initial period prices and the WithDiscount products,
                // while the crossed-out prices still come from the cast above.
                var remainingWebPackMonth6PricesProvider = (IAdvancedSubscriptionPricesProvider)subscriptionPricesProvider;

                var webPackMonth6WithDiscount = new SubscriptionOffer(
                    remainingWebPackMonth6PricesProvider.GetInitialShortPeriodPrice(),
                    Products.FvdPremiumPackSubMonths6WithDiscount,
                    PackType.Universal,
                    OfferType.Advanced6,
                    _currency,
                    null,
                    premiumPackPricesProvider.GetCrossedOutShortPeriodPrice());

                var webPackAnnualWithDiscount = new SubscriptionOffer(
                    remainingWebPackMonth6PricesProvider.GetInitialLongPeriodPrice(),
                    Products.FvdPremiumPackSubAnnualWithDiscount,
                    PackType.Universal,
                    OfferType.AdvancedAnnual2013,
                    _currency,
                    null,
                    premiumPackPricesProvider.GetCrossedOutLongPeriodPrice());

                // Same product, pack type and offer type as the enabled branch's unlimited offer;
                // only the interface through which the unlimited price is read differs.
                var webPackUnlimited = new Offer(
                    remainingWebPackMonth6PricesProvider.GetUnlimitedPeriodPrice(),
                    Products.FvdPremiumPackInfinite,
                    PackType.Universal,
                    OfferType.FvdPremiumPackInfinite2013,
                    _currency,
                    null,
                    premiumPackPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

                // Same order as the enabled branch: short period, annual, unlimited.
                return new IOffer[] { webPackMonth6WithDiscount, webPackAnnualWithDiscount, webPackUnlimited };
            }
        }

        #endregion

        #region Feature-specific pack offers

        /// <summary>
        /// Same structure and branch rule as GetWebPackOffers, with PackType.EncodersGold and the
        /// FvdGoldPack products. ICrossedOutSubscriptionPricesProvider is always required;
        /// IAdvancedSubscriptionPricesProvider is also required when the week split test is not
        /// enabled.
        /// </summary>
        public IEnumerable<IOffer> GetGoldPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            var goldPackPricesProvider = (ICrossedOutSubscriptionPricesProvider) subscriptionPricesProvider;
            
            if (IsWeekAdvancedSubscription)
            {
                // Enabled branch: as for the web pack, the short offer uses
                // Advanced6WithRemovingBranding2013 and the annual offer uses Advanced6.
                var goldPackMonth6 = new SubscriptionOffer(
                    subscriptionPricesProvider.GetShortPeriodPrice(),
                    Products.FvdGoldPackSub6Month,
                    PackType.EncodersGold,
                    OfferType.Advanced6WithRemovingBranding2013,
                    _currency,
                    null,
                    goldPackPricesProvider.GetCrossedOutShortPeriodPrice());

                var goldPackAnnual = new SubscriptionOffer(
                    subscriptionPricesProvider.GetLongPeriodPrice(),
                    Products.FvdGoldPackSubAnnual,
                    PackType.EncodersGold,
                    OfferType.Advanced6,
                    _currency,
                    null,
                    goldPackPricesProvider.GetCrossedOutLongPeriodPrice());

                var goldPackUnlimited = new Offer(
                    subscriptionPricesProvider.GetUnlimitedPeriodPrice(),
                    Products.FvdGoldPackInfinite,
                    PackType.EncodersGold,
                    OfferType.FvdPremiumPackInfinite2013,
                    _currency,
                    null,
                    goldPackPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

                return new IOffer[] { goldPackMonth6, goldPackAnnual, goldPackUnlimited };
            }
            else
            {
                // Discount branch: initial short and long prices with the WithDiscount gold
                // products; crossed-out prices still come from goldPackPricesProvider.
                var remainingGoldPackMonth6PricesProvider = (IAdvancedSubscriptionPricesProvider)subscriptionPricesProvider;

                var goldPackMonth6WithDiscount = new SubscriptionOffer(
                    remainingGoldPackMonth6PricesProvider.GetInitialShortPeriodPrice(),
                    Products.FvdGoldPackSubMonths6WithDiscount,
                    PackType.EncodersGold,
                    OfferType.Advanced6,
                    _currency,
                    null,
                    goldPackPricesProvider.GetCrossedOutShortPeriodPrice());

                var goldPackAnnualWithDiscount = new SubscriptionOffer(
                    remainingGoldPackMonth6PricesProvider.GetInitialLongPeriodPrice(),
                    Products.FvdGoldPackSubAnnualWithDiscount,
                    PackType.EncodersGold,
                    OfferType.AdvancedAnnual2013,
                    _currency,
                    null,
                    goldPackPricesProvider.GetCrossedOutLongPeriodPrice());

                // FvdGoldPackInfinite is the unlimited product in both branches.
                var goldPackUnlimited = new Offer(
                    remainingGoldPackMonth6PricesProvider.GetUnlimitedPeriodPrice(),
                    Products.FvdGoldPackInfinite,
                    PackType.EncodersGold,
                    OfferType.FvdPremiumPackInfinite2013,
                    _currency,
                    null,
                    goldPackPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

                return new IOffer[] { goldPackMonth6WithDiscount, goldPackAnnualWithDiscount, goldPackUnlimited };
            }

        }

        /// <summary>
        /// The cast below runs before the split test check, so the provider must implement
        /// ICrossedOutSubscriptionPricesProvider on either branch, even though only the Enabled
        /// branch reads crossed-out prices from it.
        /// </summary>
        public IEnumerable<IOffer> GetMegaPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            var megapackPriceProvider = (ICrossedOutSubscriptionPricesProvider) subscriptionPricesProvider;

            // Unlike the other packs, the branch is chosen by NewMegaPackOfferSplitTest, read
            // directly without the WasAdded check that IsWeekAdvancedSubscription performs. Both
            // branches use the same three products: FvdMegaPackSubMonths6, FvdMegaPackSubAnnual
            // and FvdMegaPackInfinite.
            if (SplitTests.GetSplitTestGroupFor<NewMegaPackOfferSplitTest>() == NewMegaPackOfferSplitTest.Groups.Enabled)
            {
                var megaPackMonth6 = new SubscriptionOffer(
                    subscriptionPricesProvider.GetShortPeriodPrice(),
                    Products.FvdMegaPackSubMonths6,
                    PackType.AllInclusive,
                    OfferType.Advanced6,
                    _currency,
                    null,
                    megapackPriceProvider.GetCrossedOutShortPeriodPrice());

                var megaPackAnnual = new SubscriptionOffer(
                    subscriptionPricesProvider.GetLongPeriodPrice(),
                    Products.FvdMegaPackSubAnnual,
                    PackType.AllInclusive,
                    OfferType.AdvancedAnnual2013,
                    _currency,
                    null,
                    megapackPriceProvider.GetCrossedOutLongPeriodPrice());

                var megaPackUnlimited = new Offer(
                    subscriptionPricesProvider.GetUnlimitedPeriodPrice(),
                    Products.FvdMegaPackInfinite,
                    PackType.AllInclusive,
                    OfferType.FvdPremiumPackInfinite2013,
                    _currency,
                    null,
                    megapackPriceProvider.GetCrossedOutUnlimitedPeriodPrice());

                return new IOffer[] { megaPackMonth6, megaPackAnnual, megaPackUnlimited };
            }
            else
            {
                // Other groups: the provider must also implement
                // IAdvancedSubscriptionPricesProvider, yet only its plain short, long and
                // unlimited prices are read here, not the initial prices that the other packs'
                // discount branches use.
                var megapackWithDiscountsPriceProvider = (IAdvancedSubscriptionPricesProvider) subscriptionPricesProvider;
                // These three offers use the five-argument constructors and carry no crossed-out
                // price, unlike the Enabled branch.
                var megaPackMonth6WithDiscount = new SubscriptionOffer(
                    megapackWithDiscountsPriceProvider.GetShortPeriodPrice(),
                    Products.FvdMegaPackSubMonths6,
                    PackType.AllInclusive,
                    OfferType.Advanced6,
                    _currency);

                var megaPackAnnualWithDiscount = new SubscriptionOffer(
                    megapackWithDiscountsPriceProvider.GetLongPeriodPrice(),
                    Products.FvdMegaPackSubAnnual,
                    PackType.AllInclusive,
                    OfferType.AdvancedAnnual2013,
                    _currency);

                var megaPackUnlimited = new Offer(
                    megapackWithDiscountsPriceProvider.GetUnlimitedPeriodPrice(),
                    Products.FvdMegaPackInfinite,
                    PackType.AllInclusive,
                    OfferType.FvdPremiumPackInfinite2013,
                    _currency);

                // The array order matches the Enabled branch, so callers see the same positions
                // for the same product in either group.
                return new IOffer[] { megaPackMonth6WithDiscount, megaPackAnnualWithDiscount, megaPackUnlimited };
            }
        }

        /// <summary>
        /// Same structure and branch rule as GetWebPackOffers, for PackType.Mp3 and the FvdMp3Pack
        /// products.
        /// </summary>
        public IEnumerable<IOffer> GetMp3PackOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            var mp3PackPricesProvider = (ICrossedOutSubscriptionPricesProvider) subscriptionPricesProvider;

            // Enabled branch: plain period prices with the Sub6Month and SubAnnual mp3 products.
            if (IsWeekAdvancedSubscription)
            {
                var mp3PackMonth6 = new SubscriptionOffer(
                    subscriptionPricesProvider.GetShortPeriodPrice(),
                    Products.FvdMp3PackSub6Month,
                    PackType.Mp3,
                    OfferType.Advanced6WithRemovingBranding2013,
                    _currency,
                    null,
                    mp3PackPricesProvider.GetCrossedOutShortPeriodPrice());

                var mp3PackAnnual = new SubscriptionOffer(
                    subscriptionPricesProvider.GetLongPeriodPrice(),
                    Products.FvdMp3PackSubAnnual,
                    PackType.Mp3,
                    OfferType.Advanced6,
                    _currency,
                    null,
                    mp3PackPricesProvider.GetCrossedOutLongPeriodPrice());

                var mp3PackUnlimited = new Offer(
                    subscriptionPricesProvider.GetUnlimitedPeriodPrice(),
                    Products.FvdMp3PackInfinite,
                    PackType.Mp3,
                    OfferType.FvdPremiumPackInfinite2013,
                    _currency,
                    null,
                    mp3PackPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

                return new IOffer[] { mp3PackMonth6, mp3PackAnnual, mp3PackUnlimited };
            }
            else
            {
                // Discount branch: the provider must also implement
                // IAdvancedSubscriptionPricesProvider; the initial prices feed the WithDiscount
                // mp3 products.
                var remainingMp3PackMonth6PricesProvider = (IAdvancedSubscriptionPricesProvider)subscriptionPricesProvider;

                var mp3PackMonth6WithDiscount = new SubscriptionOffer(
                    remainingMp3PackMonth6PricesProvider.GetInitialShortPeriodPrice(),
                    Products.FvdMp3PackSubMonths6WithDiscount,
                    PackType.Mp3,
                    OfferType.Advanced6,
                    _currency,
                    null,
                    mp3PackPricesProvider.GetCrossedOutShortPeriodPrice());

                var mp3PackAnnualWithDiscount = new SubscriptionOffer(
                    remainingMp3PackMonth6PricesProvider.GetInitialLongPeriodPrice(),
                    Products.FvdMp3PackSubAnnualWithDiscount,
                    PackType.Mp3,
                    OfferType.AdvancedAnnual2013,
                    _currency,
                    null,
                    mp3PackPricesProvider.GetCrossedOutLongPeriodPrice());

                // FvdMp3PackInfinite is the unlimited product in both branches.
                var mp3PackUnlimited = new Offer(
                    remainingMp3PackMonth6PricesProvider.GetUnlimitedPeriodPrice(),
                    Products.FvdMp3PackInfinite,
                    PackType.Mp3,
                    OfferType.FvdPremiumPackInfinite2013,
                    _currency,
                    null,
                    mp3PackPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

                return new IOffer[] { mp3PackMonth6WithDiscount, mp3PackAnnualWithDiscount, mp3PackUnlimited };
            }


        }

        /// <summary>
        /// Same structure and branch rule as GetWebPackOffers, for PackType.Subtitles and the
        /// FvdSubtitlesPack products.
        /// </summary>
        public IEnumerable<IOffer> GetSubtitlesPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            var subtitlesPackPricesProvider = (ICrossedOutSubscriptionPricesProvider) subscriptionPricesProvider;

            // Enabled branch: plain period prices with the Sub6Month and SubAnnual subtitles
            // products.
            if (IsWeekAdvancedSubscription)
            {
                var subtitlesPackMonth6 = new SubscriptionOffer(
                    subscriptionPricesProvider.GetShortPeriodPrice(),
                    Products.FvdSubtitlesPackSub6Month,
                    PackType.Subtitles,
                    OfferType.Advanced6WithRemovingBranding2013,
                    _currency,
                    null,
                    subtitlesPackPricesProvider.GetCrossedOutShortPeriodPrice());

                var subtitlesPackAnnual = new SubscriptionOffer(
                    subscriptionPricesProvider.GetLongPeriodPrice(),
                    Products.FvdSubtitlesPackSubAnnual,
                    PackType.Subtitles,
                    OfferType.Advanced6,
                    _currency,
                    null,
                    subtitlesPackPricesProvider.GetCrossedOutLongPeriodPrice());

                var subtitlesPackUnlimited = new Offer(
                    subscriptionPricesProvider.GetUnlimitedPeriodPrice(),
                    Products.FvdSubtitlesPackInfinite,
                    PackType.Subtitles,
                    OfferType.FvdPremiumPackInfinite2013,
                    _currency,
                    null,
                    subtitlesPackPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

                return new IOffer[] { subtitlesPackMonth6, subtitlesPackAnnual, subtitlesPackUnlimited };
            }
            else
            {
                // Discount branch: the provider must also implement
                // IAdvancedSubscriptionPricesProvider; the initial prices feed the WithDiscount
                // subtitles products.
                var remainingSubtitlesPackMonth6PricesProvider = (IAdvancedSubscriptionPricesProvider)subscriptionPricesProvider;

                var subtitlesPackMonth6WithDiscount = new SubscriptionOffer(
                    remainingSubtitlesPackMonth6PricesProvider.GetInitialShortPeriodPrice(),
                    Products.FvdSubtitlesPackSubMonths6WithDiscount,
                    PackType.Subtitles,
                    OfferType.Advanced6,
                    _currency,
                    null,
                    subtitlesPackPricesProvider.GetCrossedOutShortPeriodPrice());

                var subtitlesPackAnnualWithDiscount = new SubscriptionOffer(
                    remainingSubtitlesPackMonth6PricesProvider.GetInitialLongPeriodPrice(),
                    Products.FvdSubtitlesPackSubAnnualWithDiscount,
                    PackType.Subtitles,
                    OfferType.AdvancedAnnual2013,
                    _currency,
                    null,
                    subtitlesPackPricesProvider.GetCrossedOutLongPeriodPrice());

                // FvdSubtitlesPackInfinite is the unlimited product in both branches.
                var subtitlesPackUnlimited = new Offer(
                    remainingSubtitlesPackMonth6PricesProvider.GetUnlimitedPeriodPrice(),
                    Products.FvdSubtitlesPackInfinite,
                    PackType.Subtitles,
                    OfferType.FvdPremiumPackInfinite2013,
                    _currency,
                    null,
                    subtitlesPackPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

                return new IOffer[] { subtitlesPackMonth6WithDiscount, subtitlesPackAnnualWithDiscount, subtitlesPackUnlimited };
            }
        }

        /// <summary>
        /// Same structure and branch rule as GetWebPackOffers, for PackType.Superspeed and the
        /// FvdSuperSpeedPack products.
        /// </summary>
        public IEnumerable<IOffer> GetSuperSpeedPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            var superspeedPackPricesProvider = (ICrossedOutSubscriptionPricesProvider) subscriptionPricesProvider;

            // Enabled branch: plain period prices with the Sub6Month and SubAnnual superspeed
            // products.
            if (IsWeekAdvancedSubscription)
            {
                var superspeedPackMonth6 = new SubscriptionOffer(
                    subscriptionPricesProvider.GetShortPeriodPrice(),
                    Products.FvdSuperSpeedPackSub6Month,
                    PackType.Superspeed,
                    OfferType.Advanced6WithRemovingBranding2013,
                    _currency,
                    null,
                    superspeedPackPricesProvider.GetCrossedOutShortPeriodPrice());

                var superspeedPackAnnual = new SubscriptionOffer(
                    subscriptionPricesProvider.GetLongPeriodPrice(),
                    Products.FvdSuperSpeedPackSubAnnual,
                    PackType.Superspeed,
                    OfferType.Advanced6,
                    _currency,
                    null,
                    superspeedPackPricesProvider.GetCrossedOutLongPeriodPrice());

                var superspeedPackUnlimited = new Offer(
                    subscriptionPricesProvider.GetUnlimitedPeriodPrice(),
                    Products.FvdSuperSpeedPackInfinite,
                    PackType.Superspeed,
                    OfferType.FvdPremiumPackInfinite2013,
                    _currency,
                    null,
                    superspeedPackPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

                return new IOffer[] { superspeedPackMonth6, superspeedPackAnnual, superspeedPackUnlimited };
            }
            else
            {
                // Discount branch: the provider must also implement
                // IAdvancedSubscriptionPricesProvider; the initial prices feed the WithDiscount
                // superspeed products.
                var remainingSuperspeedPackMonth6PricesProvider = (IAdvancedSubscriptionPricesProvider)subscriptionPricesProvider;

                var superspeedPackMonth6WithDiscount = new SubscriptionOffer(
                    remainingSuperspeedPackMonth6PricesProvider.GetInitialShortPeriodPrice(),
                    Products.FvdSuperSpeedPackSubMonths6WithDiscount,
                    PackType.Superspeed,
                    OfferType.Advanced6,
                    _currency,
                    null,
                    superspeedPackPricesProvider.GetCrossedOutShortPeriodPrice());

                var superspeedPackAnnualWithDiscount = new SubscriptionOffer(
                    remainingSuperspeedPackMonth6PricesProvider.GetInitialLongPeriodPrice(),
                    Products.FvdSuperSpeedPackSubAnnualWithDiscount,
                    PackType.Superspeed,
                    OfferType.AdvancedAnnual2013,
                    _currency,
                    null,
                    superspeedPackPricesProvider.GetCrossedOutLongPeriodPrice());

                // FvdSuperSpeedPackInfinite is the unlimited product in both branches.
                var superspeedPackUnlimited = new Offer(
                    remainingSuperspeedPackMonth6PricesProvider.GetUnlimitedPeriodPrice(),
                    Products.FvdSuperSpeedPackInfinite,
                    PackType.Superspeed,
                    OfferType.FvdPremiumPackInfinite2013,
                    _currency,
                    null,
                    superspeedPackPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

                return new IOffer[] { superspeedPackMonth6WithDiscount, superspeedPackAnnualWithDiscount, superspeedPackUnlimited };
            }

        }

        /// <summary>
        /// Follows the web pack pattern for PackType.RemoveBranding, with two differences: in the
        /// enabled branch the short-period offer also gets a renewal subscription price, and the
        /// unlimited product is FvdRemoveBrandingPackUnlimited.
        /// </summary>
        public IEnumerable<IOffer> GetRemoveBrandingPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            var brandingPackPricesProvider = (ICrossedOutSubscriptionPricesProvider) subscriptionPricesProvider;

            if (IsWeekAdvancedSubscription)
            {
                // An as-cast, not a direct one: a provider that is not an IHardCodedPricesProvider
                // gives null here instead of throwing, and the renewal price below falls back to
                // 0.
                var brandingPackPricesProvider2013 = subscriptionPricesProvider as IHardCodedPricesProvider;
                // Only this offer is built with the extra renewal argument. With a provider that
                // is not an IHardCodedPricesProvider, the last argument is 0; otherwise it is that
                // provider's GetRenewalSubscriptionPrice value.
                var brandingPackMonth6 = new SubscriptionOffer(
                    subscriptionPricesProvider.GetShortPeriodPrice(),
                    Products.FvdBrandingPackSub6Month,
                    PackType.RemoveBranding,
                    OfferType.Advanced6WithRemovingBranding2013,
                    _currency,
                    null,
                    brandingPackPricesProvider.GetCrossedOutShortPeriodPrice(),
                    brandingPackPricesProvider2013 != null ? brandingPackPricesProvider2013.GetRenewalSubscriptionPrice() : 0);

                // The annual and unlimited offers in this branch take no renewal price.
                var brandingPackAnnual = new SubscriptionOffer(
                    subscriptionPricesProvider.GetLongPeriodPrice(),
                    Products.FvdBrandingPackSubAnnual,
                    PackType.RemoveBranding,
                    OfferType.Advanced6,
                    _currency,
                    null,
                    brandingPackPricesProvider.GetCrossedOutLongPeriodPrice());

                var brandingPackUnlimited = new Offer(
                    subscriptionPricesProvider.GetUnlimitedPeriodPrice(),
                    Products.FvdRemoveBrandingPackUnlimited,
                    PackType.RemoveBranding,
                    OfferType.FvdPremiumPackInfinite2013,
                    _currency,
                    null,
                    brandingPackPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

                return new IOffer[] { brandingPackMonth6, brandingPackAnnual, brandingPackUnlimited };
            }
            else
            {
                // Discount branch: the provider must also implement
                // IAdvancedSubscriptionPricesProvider; its initial prices feed the WithDiscount
                // branding products, and no renewal price is passed.
                var brandingPackMonth6WithDiscountPricesProvider = (IAdvancedSubscriptionPricesProvider)subscriptionPricesProvider;

                var brandingPackMonth6WithDiscount = new SubscriptionOffer(
                    brandingPackMonth6WithDiscountPricesProvider.GetInitialShortPeriodPrice(),
                    Products.FvdBrandingPackSubMonths6WithDiscount,
                    PackType.RemoveBranding,
                    OfferType.Advanced6,
                    _currency,
                    null,
                    brandingPackPricesProvider.GetCrossedOutShortPeriodPrice());

                var brandingPackAnnualWithDiscount = new SubscriptionOffer(
                    brandingPackMonth6WithDiscountPricesProvider.GetInitialLongPeriodPrice(),
                    Products.FvdBrandingPackSubAnnualWithDiscount,
                    PackType.RemoveBranding,
                    OfferType.AdvancedAnnual2013,
                    _currency,
                    null,
                    brandingPackPricesProvider.GetCrossedOutLongPeriodPrice());

                var brandingPackUnlimited = new Offer(
                    brandingPackMonth6WithDiscountPricesProvider.GetUnlimitedPeriodPrice(),
                    Products.FvdRemoveBrandingPackUnlimited,
                    PackType.RemoveBranding,
                    OfferType.FvdPremiumPackInfinite2013,
                    _currency,
                    null,
                    brandingPackPricesProvider.GetCrossedOutUnlimitedPeriodPrice());

                return new IOffer[] { brandingPackMonth6WithDiscount, brandingPackAnnualWithDiscount, brandingPackUnlimited };
            }
        }

        /// <summary>
        /// Builds the single exit offer: a one-off Offer priced from the given provider's
        /// GetUnlimitedPrice, with PackType.ThroughExitOffer and no crossed-out price. No split
        /// test is consulted.
        /// </summary>
        public IOffer GetPackThroughExitOffer(IUnlimitedPriceProvider exitOfferPriceProvider)
        {
            return new Offer(
                exitOfferPriceProvider.GetUnlimitedPrice(),
                Products.FvdPremiumThroughExit,
                PackType.ThroughExitOffer,
                OfferType.FvdPremiumPackInfinite2013,
                _currency);
        }

        /// <summary>
        /// Like GetPackThroughExitOffer, but for FvdPremiumPackSuperSale with
        /// PackType.AllInclusiveSale, priced from its own unlimited price provider.
        /// </summary>
        public IOffer GetSuperSalePackOffer(IUnlimitedPriceProvider superSalePriceProvider)
        {
            return new Offer(
                superSalePriceProvider.GetUnlimitedPrice(),
                Products.FvdPremiumPackSuperSale,
                PackType.AllInclusiveSale,
                OfferType.FvdPremiumPackInfinite2013,
                _currency);
        }
        #endregion
    }
}
