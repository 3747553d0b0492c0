/*
 * Checks the offers the pack factories build from the example price provider. It focuses on how
 * the offered products, prices and crossed-out prices change with the split-test groups registered
 * in the static SplitTests registry. Because each test changes that shared registry right before
 * calling the factory, the assembly-wide attribute turns off parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Example;
using Monetization.Payments;
using Monetization.Payments.PriceProvidersInterfaces;
using SplitTesting;
using SplitTesting.Tests;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Enterprise.Tests
{
    public class OfferFactoriesTests
    {
        /// <summary>
        /// Supplies the prices behind every expected number below.
        /// </summary>
        private readonly ExamplePricesProvider _prices = new ExamplePricesProvider();
        /// <summary>
        /// Every offer built by this factory uses the currency from the USD provider.
        /// </summary>
        private readonly PackOffersFactory _factory = new PackOffersFactory(new UsdCurrencyProvider());

        /// <summary>
        /// One row for each feature pack: the factory method, the pack type, the products expected
        /// in the week group and the products expected in the control group.
        /// </summary>
        public static IEnumerable<object[]> FeaturePacks()
        {
            yield return Pack(f => f.GetWebPackOffers, PackType.Universal, Products.FvdPremiumPackSub6Month, Products.FvdPremiumPackSubAnnual,
                Products.FvdPremiumPackInfinite, Products.FvdPremiumPackSubMonths6WithDiscount, Products.FvdPremiumPackSubAnnualWithDiscount);
            yield return Pack(f => f.GetGoldPackOffers, PackType.EncodersGold, Products.FvdGoldPackSub6Month, Products.FvdGoldPackSubAnnual,
                Products.FvdGoldPackInfinite, Products.FvdGoldPackSubMonths6WithDiscount, Products.FvdGoldPackSubAnnualWithDiscount);
            yield return Pack(f => f.GetMp3PackOffers, PackType.Mp3, Products.FvdMp3PackSub6Month, Products.FvdMp3PackSubAnnual,
                Products.FvdMp3PackInfinite, Products.FvdMp3PackSubMonths6WithDiscount, Products.FvdMp3PackSubAnnualWithDiscount);
            yield return Pack(f => f.GetSubtitlesPackOffers, PackType.Subtitles, Products.FvdSubtitlesPackSub6Month, Products.FvdSubtitlesPackSubAnnual,
                Products.FvdSubtitlesPackInfinite, Products.FvdSubtitlesPackSubMonths6WithDiscount, Products.FvdSubtitlesPackSubAnnualWithDiscount);
            yield return Pack(f => f.GetSuperSpeedPackOffers, PackType.Superspeed, Products.FvdSuperSpeedPackSub6Month, Products.FvdSuperSpeedPackSubAnnual,
                Products.FvdSuperSpeedPackInfinite, Products.FvdSuperSpeedPackSubMonths6WithDiscount, Products.FvdSuperSpeedPackSubAnnualWithDiscount);
            yield return Pack(f => f.GetRemoveBrandingPackOffers, PackType.RemoveBranding, Products.FvdBrandingPackSub6Month, Products.FvdBrandingPackSubAnnual,
                Products.FvdRemoveBrandingPackUnlimited, Products.FvdBrandingPackSubMonths6WithDiscount, Products.FvdBrandingPackSubAnnualWithDiscount);
        }

        /// <summary>
        /// The two product lists differ only in their first two entries: the control group uses the
        /// discounted 6-month and annual products. Both lists end with the same unlimited product.
        /// </summary>
        private static object[] Pack(Func<PackOffersFactory, Func<ISubscriptionPricesProvider, IEnumerable<IOffer>>> getOffers, PackType pack,
            Products month6, Products annual, Products unlimited, Products month6WithDiscount, Products annualWithDiscount)
        {
            // The method group is passed as a Func factory-to-Func, so each test row can call a
            // different factory method through the same code.
            return new object[] { getOffers, pack, new[] { month6, annual, unlimited }, new[] { month6WithDiscount, annualWithDiscount, unlimited } };
        }

        [Theory]
        [MemberData(nameof(FeaturePacks))]
        public void FeaturePackOffersFollowTheWeekAdvancedSubscriptionGroup(Func<PackOffersFactory, Func<ISubscriptionPricesProvider, IEnumerable<IOffer>>> getOffers,
            PackType pack, Products[] weekProducts, Products[] controlProducts)
        {
            SplitTests.Add(new WeekAdvancedSubscriptionSplitTest(), WeekAdvancedSubscriptionSplitTest.Groups.Enabled);
            // ToArray builds the offers while the Enabled group is registered. A lazily built
            // sequence therefore cannot pick up the group registered further down.
            var weekOffers = getOffers(_factory)(_prices).ToArray();

            Assert.Equal(weekProducts, weekOffers.Select(offer => offer.Product));
            // In the week group, the 6-month, annual and unlimited offers cost 19.95, 29.95 and
            // 59.95.
            Assert.Equal(new[] { 19.95, 29.95, 59.95 }, weekOffers.Select(offer => offer.Price));
            // Crossed-out prices are 39.95, 79.95 and 119.95 in both groups.
            Assert.Equal(new[] { 39.95, 79.95, 119.95 }, weekOffers.Select(offer => offer.CrossedOutPrice));
            // The pack type is checked only for the week group's offers.
            Assert.All(weekOffers, offer => Assert.Equal(pack, offer.Pack));

            SplitTests.Add(new WeekAdvancedSubscriptionSplitTest(), WeekAdvancedSubscriptionSplitTest.Groups.Disabled);
            var controlOffers = getOffers(_factory)(_prices).ToArray();

            Assert.Equal(controlProducts, controlOffers.Select(offer => offer.Product));
            // The control group lowers the first two prices to 9.95 and 14.95. The unlimited offer
            // stays at 59.95.
            Assert.Equal(new[] { 9.95, 14.95, 59.95 }, controlOffers.Select(offer => offer.Price));
            Assert.Equal(new[] { 39.95, 79.95, 119.95 }, controlOffers.Select(offer => offer.CrossedOutPrice));
        }

        [Fact]
        public void RemoveBrandingSixMonthOfferRenewsAtTheHardCodedPriceOrZero()
        {
            SplitTests.Add(new WeekAdvancedSubscriptionSplitTest(), WeekAdvancedSubscriptionSplitTest.Groups.Enabled);

            // The first offer must be a SubscriptionOffer, or the cast throws
            // InvalidCastException.
            var withHardCodedPrices = (SubscriptionOffer)_factory.GetRemoveBrandingPackOffers(_prices).First();
            var withoutHardCodedPrices = (SubscriptionOffer)_factory.GetRemoveBrandingPackOffers(new CrossedOutOnlyPricesProvider()).First();

            // The example provider supplies a renewal price of 24.95.
            Assert.Equal(24.95, withHardCodedPrices.RenewalPrice);
            // The stub supplies no renewal price, and the renewal price comes out as 0 rather than
            // any of the stub's six values.
            Assert.Equal(0, withoutHardCodedPrices.RenewalPrice);
        }

        [Fact]
        public void ControlGroupNeedsAnAdvancedPricesProvider()
        {
            SplitTests.Add(new WeekAdvancedSubscriptionSplitTest(), WeekAdvancedSubscriptionSplitTest.Groups.Disabled);

            // The control group needs a provider that also supplies advanced prices. The stub
            // lacks them, so InvalidCastException is expected.
            Assert.Throws<InvalidCastException>(() => _factory.GetWebPackOffers(new CrossedOutOnlyPricesProvider()));
        }

        [Fact]
        public void MegaPackShowsCrossedOutPricesOnlyInTheEnabledGroup()
        {
            // Each group's offers are built and materialised before the next group is registered.
            SplitTests.Add(new NewMegaPackOfferSplitTest(), NewMegaPackOfferSplitTest.Groups.Enabled);
            var enabledOffers = _factory.GetMegaPackOffers(_prices).ToArray();
            SplitTests.Add(new NewMegaPackOfferSplitTest(), NewMegaPackOfferSplitTest.Groups.Disabled);
            var disabledOffers = _factory.GetMegaPackOffers(_prices).ToArray();

            var products = new[] { Products.FvdMegaPackSubMonths6, Products.FvdMegaPackSubAnnual, Products.FvdMegaPackInfinite };
            Assert.Equal(products, enabledOffers.Select(offer => offer.Product));
            // The mega pack's products are the same in both groups.
            Assert.Equal(products, disabledOffers.Select(offer => offer.Product));
            Assert.Equal(new[] { 19.95, 29.95, 59.95 }, disabledOffers.Select(offer => offer.Price));
            Assert.Equal(new[] { 39.95, 79.95, 119.95 }, enabledOffers.Select(offer => offer.CrossedOutPrice));
            // Without the Enabled group, every crossed-out price is 0, so no struck-through price
            // is shown.
            Assert.Equal(new double[] { 0, 0, 0 }, disabledOffers.Select(offer => offer.CrossedOutPrice));
        }

        [Fact]
        public void ExitAndSuperSaleOffersAreSingleUnlimitedOffers()
        {
            var exitOffer = _factory.GetPackThroughExitOffer(_prices);
            var superSaleOffer = _factory.GetSuperSalePackOffer(_prices);

            // The exit offer is a single offer, not a sequence, priced at 49.95.
            Assert.Equal((Products.FvdPremiumThroughExit, PackType.ThroughExitOffer, 49.95), (exitOffer.Product, exitOffer.Pack, exitOffer.Price));
            // The super-sale offer is also a single offer at 49.95, with its own product and pack
            // type.
            Assert.Equal((Products.FvdPremiumPackSuperSale, PackType.AllInclusiveSale, 49.95), (superSaleOffer.Product, superSaleOffer.Pack, superSaleOffer.Price));
        }

        [Fact]
        public void PremiumPackOffersAreMonthlyAnnualAndUnlimited()
        {
            // This test uses a separate factory, which also takes the USD currency provider.
            var offers = new FvdPackOffersFactory(new UsdCurrencyProvider()).GetPremiumPackOffers(_prices).ToArray();

            Assert.Equal(new[] { Products.PremiumAdvancedMonthly, Products.PremiumAdvancedAnnual, Products.PremiumUnlimited }, offers.Select(offer => offer.Product));
            Assert.Equal(new[] { 19.95, 29.95, 59.95 }, offers.Select(offer => offer.Price));
            // All three premium offers carry the Premium pack and USD.
            Assert.All(offers, offer => Assert.Equal((PackType.Premium, Currency.Usd), (offer.Pack, offer.Currency)));
        }

        /// <summary>
        /// A price provider with crossed-out prices but neither advanced nor hard-coded ones.
        /// </summary>
        private class CrossedOutOnlyPricesProvider : ISubscriptionPricesProvider, ICrossedOutSubscriptionPricesProvider
        {
            /// <summary>
            /// Each price is a distinct small number, so any of them surfacing in an offer would be
            /// recognisable.
            /// </summary>
            public double GetShortPeriodPrice() { return 1; }
            public double GetLongPeriodPrice() { return 2; }
            public double GetUnlimitedPeriodPrice() { return 3; }
            public double GetCrossedOutShortPeriodPrice() { return 4; }
            public double GetCrossedOutLongPeriodPrice() { return 5; }
            public double GetCrossedOutUnlimitedPeriodPrice() { return 6; }
        }
    }
}
