/*
 * Builds every input the library needs from the example classes, then prints each result in turn:
 * environment, split-test groups, each pack's offers, four checkout links, one payment, feature
 * toggles, the gift variant and two analytics events. Split tests are registered first because the
 * last analytics event reads a group from SplitTests, which throws for a test that was never
 * added.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Analytics;
using Analytics.Events.FVC;
using Analytics.Events.FVC.SplitTests;
using Common.Tools;
using Monetization.Payments;
using Monetization.Payments.DefaultPaymentUriProviders;
using SplitTesting;
using SplitTesting.Tests;
using Toggling;
using Toggling.Experiments;

namespace Example
{
    /// <summary>
    /// Does the desktop program's part: hands the library its prices, environment, analytics and
    /// checkout window, then prints what the library makes of them. "Test" on the command line
    /// selects the staging hosts; a feature's name switches that feature on.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var prices = new ExamplePricesProvider();
            var currencyProvider = new UsdCurrencyProvider();
            var environmentProvider = new CommandLineEnvironmentProvider();
            var analyticsSender = new ConsoleWebPaymentAnalyticsSender();

            Console.WriteLine("Environment: " + environmentProvider.GetEnvironment());

            Console.WriteLine("Split tests:");
            var splitTests = new ISplitTest[]
            {
                new WeekAdvancedSubscriptionSplitTest(), new NewMegaPackOfferSplitTest(),
                new AdvancedCrossSaleSplitTest(), new PreselectedCrossSellItemsSplitTest()
            };
            // Each test goes into its first listed group, so every run prints the same groups:
            // Enabled for the three Enabled/Disabled tests and OnePreselected for the cross-sell
            // test.
            foreach (var splitTest in splitTests)
            {
                // Add calls Init before the next line reads CurrentGroup; reading it first would
                // throw on a null group.
                SplitTests.Add(splitTest, splitTest.TestGroups.First());
                Console.WriteLine("  " + splitTest.Identifier + ": " + splitTest.CurrentGroup.GroupName);
            }

            var packOffersFactory = new PackOffersFactory(currencyProvider);
            var fvdPackOffersFactory = new FvdPackOffersFactory(currencyProvider);
            // ToArray keeps the offers so the first can be reused for a link below; the [0] there
            // throws if the factory returned none.
            var webPackOffers = packOffersFactory.GetWebPackOffers(prices).ToArray();
            PrintOffers("Web pack", webPackOffers);
            PrintOffers("Gold pack", packOffersFactory.GetGoldPackOffers(prices));
            PrintOffers("Mega pack", packOffersFactory.GetMegaPackOffers(prices));
            PrintOffers("Mp3 pack", packOffersFactory.GetMp3PackOffers(prices));
            PrintOffers("Subtitles pack", packOffersFactory.GetSubtitlesPackOffers(prices));
            PrintOffers("Super speed pack", packOffersFactory.GetSuperSpeedPackOffers(prices));
            PrintOffers("Remove branding pack", packOffersFactory.GetRemoveBrandingPackOffers(prices));
            // The exit and super-sale factories return one offer each, so each is wrapped in a
            // one-element array to reuse PrintOffers.
            PrintOffers("Exit offer", new[] { packOffersFactory.GetPackThroughExitOffer(prices) });
            PrintOffers("Super sale", new[] { packOffersFactory.GetSuperSalePackOffer(prices) });
            var premiumPackOffers = fvdPackOffersFactory.GetPremiumPackOffers(prices).ToArray();
            PrintOffers("Premium pack", premiumPackOffers);

            Console.WriteLine("Links:");
            // These two offers are built directly at fixed prices rather than taken from a
            // factory.
            var facYear = new Offer(29.95, Products.FacYear, PackType.Premium, OfferType.AdvancedAnnual2013, currencyProvider.GetCurrency());
            var facUnlimited = new Offer(39.95, Products.FacUnlimited, PackType.Premium, OfferType.FvdPremiumPackInfinite2013, currencyProvider.GetCurrency());
            // Each ExamplePaymentInfo draws its own session id, so every link below carries a
            // different session.
            Console.WriteLine("  " + new FacFastSpringLinkGenerator().GenerateLinkFor(new ExamplePaymentInfo(facYear)));
            Console.WriteLine("  " + new FacFastspringWithPaypalLinkGenerator().GenerateLinkFor(new ExamplePaymentInfo(facUnlimited)));
            var fvcLinkGenerator = new FvcFastSpringLinkGenerator("US", analyticsSender, new ProductUpdaterDirectContextualCommerceUriProvider(environmentProvider));
            Console.WriteLine("  " + fvcLinkGenerator.GenerateLinkFor(new ExamplePaymentInfo(webPackOffers[0])));
            var fvdLinkGenerator = new FvdFastSpringContextualCommerceLinkGenerator("US", analyticsSender, environmentProvider);
            Console.WriteLine("  " + fvdLinkGenerator.GenerateLinkFor(new ExamplePaymentInfo(premiumPackOffers[0])));

            Console.WriteLine("Payment:");
            // The payment gets a new ExamplePaymentInfo, so its session differs from the link
            // printed above for the same unlimited offer.
            new InAppPaddlePaymentSystem(new FacFastSpringLinkGenerator(), analyticsSender, new ConsoleInAppOpener())
                .Pay(new ExamplePaymentInfo(facUnlimited));

            Console.WriteLine("Toggles:");
            var features = new CommandLineBasedIncompleteFeature[]
            {
                new PopupOnUnsubscribeFeature(), new StripeShoppingCartFeature(),
                new Wizard123Feature(), new YoutubeSingleVideoParserFromPlayerResponseFeature()
            };
            // The printed name is the type name, while IsEnabled looks among the command-line
            // arguments, ignoring case, for the feature name given to the base constructor.
            foreach (var feature in features)
                PrintToggle(feature.GetType().Name, feature.IsEnabled);
            // These two toggles take their setting as a constructor argument instead of reading
            // the command line.
            PrintToggle(nameof(SoftExitOfferConfigToggle), new SoftExitOfferConfigToggle(true).IsEnabled);
            PrintToggle(nameof(Wizard123SplitTestConfigToggle), new Wizard123SplitTestConfigToggle(false).IsEnabled);

            var giftExperiment = new GiftExperiment(new GiftVariants(), new RandomCroupier(), new FileVariantStorage(), new EnumNameConverter());
            Console.WriteLine("Gift variant: " + giftExperiment.GetVariant());

            Console.WriteLine("Analytics events:");
            Track(new ClickBuyButtonEvent("Universal", "MainWindow"));
            // The group comes from SplitTests and exists only because the loop above added this
            // test; otherwise this line throws InvalidOperationException.
            Track(new HideScrollBarOnFirstLaunch.FirstStartEvent(SplitTests.GetSplitTestGroupFor<WeekAdvancedSubscriptionSplitTest>()));
        }

        private static void PrintOffers(string title, IEnumerable<IOffer> offers)
        {
            Console.WriteLine(title + ":");
            // Prices print with the invariant culture, e.g. 19.95 and never 19,95; ToCurrencyCode
            // throws for a currency other than Usd or Eur, and a crossed-out price of 0 means
            // none.
            foreach (var offer in offers)
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0}: {1} {2} (crossed out {3})",
                    offer.Product, offer.Price, offer.Currency.ToCurrencyCode(), offer.CrossedOutPrice));
        }

        private static void PrintToggle(string name, bool isEnabled)
        {
            Console.WriteLine("  " + name + ": " + (isEnabled ? "enabled" : "disabled"));
        }

        /// <summary>
        /// Prints what the program's analytics would receive: the event's type and its data.
        /// </summary>
        private static void Track(IEvent analyticsEvent)
        {
            // Reads every public property by reflection, in the order reflection returns them, so
            // the output follows whatever properties the event class declares.
            var data = analyticsEvent.GetType().GetProperties().Select(property =>
            {
                var value = property.GetValue(analyticsEvent);
                // Groups print by name because SplitTestGroup does not override ToString; a null
                // value prints as an empty string after the equals sign.
                var group = value as SplitTestGroup;
                return property.Name + "=" + (group != null ? group.GroupName : value);
            });
            // FullName includes the namespace and marks nested classes with a plus, e.g.
            // HideScrollBarOnFirstLaunch+FirstStartEvent for the second event.
            Console.WriteLine("  " + analyticsEvent.GetType().FullName + " {" + string.Join(", ", data) + "}");
        }
    }
}
