/*
 * Checks the payment link generators and URI providers. Each test builds a payment with a fixed
 * price and then compares the generated link text. The expected host depends on the environment
 * the injected provider reports. Some product names depend on groups registered in the static
 * SplitTests registry. Tests also cover culture-independent price formatting, form encoding of the
 * query, reporting of the payment session to a sender, and the exceptions thrown for products that
 * cannot be linked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Common.Tools;
using Example;
using Monetization.Payments;
using Monetization.Payments.DefaultPaymentUriProviders;
using SplitTesting;
using SplitTesting.Tests;
using Xunit;

namespace Enterprise.Tests
{
    public class LinkGeneratorsTests
    {
        /// <summary>
        /// Every payment gets price 9.5, the Premium pack and the Advanced6 offer type, with USD
        /// unless a currency is given, so each expected link contains price=9.5.
        /// </summary>
        private static ExamplePaymentInfo PaymentFor(Products product, Currency currency = Currency.Usd)
        {
            return new ExamplePaymentInfo(new Offer(9.5, product, PackType.Premium, OfferType.Advanced6, currency));
        }

        [Fact]
        public void FacLinkIsAOneStepPaymentInTheInvariantCulture()
        {
            var payment = PaymentFor(Products.FacYear, Currency.Eur);
            var culture = CultureInfo.CurrentCulture;
            // Under de-DE, a culture-sensitive format of 9.5 would give "9,5". The expected
            // "price=9.5" shows the link is formatted with the invariant culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // The payment session id appears twice in the link, once as referrer and once as
                // session, and the currency is written as EUR.
                Assert.Equal("https://sites.fastspring.example/store/instant/dravotoaudioconverterinfinitepack1year?referrer=" + payment.PaymentSessionId
                    + "&price=9.5&currency=EUR&session=" + payment.PaymentSessionId, new FacFastSpringLinkGenerator().GenerateLinkFor(payment));
            }
            finally
            {
                // Restoring the culture in finally stops de-DE from leaking into later tests if
                // the assert fails.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void FacWithPaypalLinkIsATwoStepTestStorePayment()
        {
            var payment = PaymentFor(Products.FacUnlimited);

            // The currency defaults to USD here, and the expected link uses a different host and a
            // different product path from the plain generator.
            Assert.Equal("https://test.fastspring.example/store/product/dravotoaudioconverterinfinitepackunlimitedppt?referrer=" + payment.PaymentSessionId
                + "&price=9.5&currency=USD&session=" + payment.PaymentSessionId, new FacFastspringWithPaypalLinkGenerator().GenerateLinkFor(payment));
        }

        [Fact]
        public void FvcLinkCarriesTheCanonicalProductIdAndReportsTheSession()
        {
            var sender = new PaymentLog();
            var payment = PaymentFor(Products.FvdMp3PackInfinite);
            var generator = new FvcFastSpringLinkGenerator("US", sender,
                new ProductUpdaterDirectContextualCommerceUriProvider(new FixedEnvironmentProvider(ApplicationEnvironment.Public)));

            // The product name is the enum name in lower case: FvdMp3PackInfinite gives
            // fvdmp3packinfinite.
            Assert.Equal("https://direct.payments.example/ContextualCommerce?country=US&price=9.5&productName=fvdmp3packinfinite&referrer="
                + payment.PaymentSessionId, generator.GenerateLinkFor(payment));
            // Generating the link also reports the session to the sender exactly once, as a single
            // "sent" entry.
            Assert.Equal(new[] { "sent " + payment.PaymentSessionId }, sender.Entries);
        }

        [Fact]
        public void FvdLinkTakesItsHostFromTheEnvironmentAndItsPromotionFromTheCrossSaleGroup()
        {
            var payment = PaymentFor(Products.PremiumAdvancedMonthly);
            // Both generators get a null sender, and only their links are checked. The environment
            // alone decides which host they use.
            var live = new FvdFastSpringContextualCommerceLinkGenerator("US", null, new FixedEnvironmentProvider(ApplicationEnvironment.Public));
            var staging = new FvdFastSpringContextualCommerceLinkGenerator("US", null, new FixedEnvironmentProvider(ApplicationEnvironment.Test));

            // With the cross-sale group Enabled, the product path gains the "-with-promotion"
            // suffix. The Public environment gives the https live host.
            SplitTests.Add(new AdvancedCrossSaleSplitTest(), AdvancedCrossSaleSplitTest.Groups.Enabled);
            // StartsWith leaves whatever follows the referrer value unchecked.
            Assert.StartsWith("https://direct.shop.example/ContextualCommerce?country=US&price=9.5&productName=fvd-premium-pack-subscription-1-month-with-promotion&referrer="
                + payment.PaymentSessionId, live.GenerateLinkFor(payment));
            // Switching the group to Disabled drops the suffix, and the Test environment gives the
            // http staging host.
            SplitTests.Add(new AdvancedCrossSaleSplitTest(), AdvancedCrossSaleSplitTest.Groups.Disabled);
            Assert.StartsWith("http://staging-direct.shop.example/ContextualCommerce?country=US&price=9.5&productName=fvd-premium-pack-subscription-1-month&referrer=",
                staging.GenerateLinkFor(payment));
        }

        /// <summary>
        /// Supplies the generators that map products through a fixed table. The canonical-id
        /// generator is tested separately, because it derives the name from the enum itself.
        /// </summary>
        public static IEnumerable<object[]> SwitchedGenerators()
        {
            yield return new object[] { new FacFastSpringLinkGenerator() };
            yield return new object[] { new FacFastspringWithPaypalLinkGenerator() };
            yield return new object[] { new FvdFastSpringContextualCommerceLinkGenerator("US", null, new FixedEnvironmentProvider(ApplicationEnvironment.Public)) };
        }

        [Theory]
        [MemberData(nameof(SwitchedGenerators))]
        public void GeneratorsRejectNoneAndUnmappedProducts(ILinkGenerator generator)
        {
            // Products.None is rejected with InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => generator.GenerateLinkFor(PaymentFor(Products.None)));
            // A product with no entry in the table, here FvdMegaPackInfinite, gives
            // ArgumentOutOfRangeException instead.
            Assert.Throws<ArgumentOutOfRangeException>(() => generator.GenerateLinkFor(PaymentFor(Products.FvdMegaPackInfinite)));
        }

        [Fact]
        public void CanonicalProductIdRejectsNone()
        {
            // Even though any other product name can be derived from the enum, None is still
            // rejected.
            var generator = new FvcFastSpringLinkGenerator("US", null,
                new ProductUpdaterDirectContextualCommerceUriProvider(new FixedEnvironmentProvider(ApplicationEnvironment.Public)));

            Assert.Throws<InvalidOperationException>(() => generator.GenerateLinkFor(PaymentFor(Products.None)));
        }

        [Fact]
        public void ProductUpdaterProviderUsesStagingOutsidePublicAndFormEncodesTheQuery()
        {
            var provider = new ProductUpdaterDirectContextualCommerceUriProvider(new FixedEnvironmentProvider(ApplicationEnvironment.Test));

            // The inputs contain a space and an ampersand so that query encoding shows up in the
            // result.
            var uri = provider.ProvideUri(new PaymentQueryParametersModel { Country = "United States", Price = "1.5", ProductName = "a&b", Referrer = "r" });

            // The Test environment selects the staging host. Form encoding turns "United States"
            // into United+States and "a&b" into a%26b.
            Assert.Equal("http://staging-direct.payments.example/ContextualCommerce?country=United+States&price=1.5&productName=a%26b&referrer=r", uri.AbsoluteUri);
        }

        [Fact]
        public void PreselectedProviderReportsTheCrossSellGroupOrOnePreselected()
        {
            var provider = new DirectContextualCommercePreselectedCrossSellItemsUriProvider(new FixedEnvironmentProvider(ApplicationEnvironment.Public));
            var parameters = new PaymentQueryParametersModel { Country = "United States", Price = "1.5", ProductName = "p", Referrer = "r" };
            // The query always ends with the experiment parameter, and only its value changes.
            const string Expected = "https://direct.shop.example/ContextualCommerce?country=United+States&price=1.5&productName=p&referrer=r&preselectedCrossSellItemsExperiment=";

            // Before this test registers a group, the provider reports OnePreselected.
            Assert.Equal(Expected + "OnePreselected", provider.ProvideUri(parameters).AbsoluteUri);
            SplitTests.Add(new PreselectedCrossSellItemsSplitTest(), PreselectedCrossSellItemsSplitTest.Groups.NonePreselected);
            // After NonePreselected is registered, the same provider instance reports the new
            // group, so the group is looked up on each call.
            Assert.Equal(Expected + "NonePreselected", provider.ProvideUri(parameters).AbsoluteUri);
        }

        /// <summary>
        /// Returns one fixed environment on every call, which lets a test choose between the live
        /// and staging hosts.
        /// </summary>
        private class FixedEnvironmentProvider : IEnvironmentProvider
        {
            private readonly ApplicationEnvironment _environment;

            public FixedEnvironmentProvider(ApplicationEnvironment environment)
            {
                _environment = environment;
            }

            public ApplicationEnvironment GetEnvironment()
            {
                return _environment;
            }
        }
    }
}
