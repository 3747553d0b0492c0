/*
 * Checks that an in-app payment first reports the payment session and then opens the link. It also
 * checks that the split-test registry gives back the group added for a test and throws for a test
 * that was never added.
 */
using System;
using Example;
using Monetization.Payments;
using SplitTesting;
using SplitTesting.Tests;
using Xunit;

namespace Enterprise.Tests
{
    public class PaymentAndSplitTestsTests
    {
        [Fact]
        public void InAppPaymentReportsTheSessionThenOpensTheLink()
        {
            var log = new PaymentLog();
            // This payment uses the AdvancedAnnual2013 offer type, which appears in the opened
            // entry.
            var payment = new ExamplePaymentInfo(new Offer(9.5, Products.FacYear, PackType.Premium, OfferType.AdvancedAnnual2013, Currency.Usd));
            // The link is generated separately from the payments so the expected "opened" text can
            // be built from it.
            var link = new FacFastSpringLinkGenerator().GenerateLinkFor(payment);

            // The same log serves as both sender and opener, so its entry order shows the session
            // is sent before the link is opened.
            new InAppPaddlePaymentSystem(new FacFastSpringLinkGenerator(), log, log).Pay(payment);
            var withoutSender = new PaymentLog();
            // With a null sender, Pay still opens the link and simply skips the report.
            new InAppPaddlePaymentSystem(new FacFastSpringLinkGenerator(), null, withoutSender).Pay(payment);

            // Each "opened" entry records the link, then the pack, offer type and product names.
            Assert.Equal(new[] { "sent " + payment.PaymentSessionId, "opened " + link + " Premium AdvancedAnnual2013 FacYear" }, log.Entries);
            Assert.Equal(new[] { "opened " + link + " Premium AdvancedAnnual2013 FacYear" }, withoutSender.Entries);
        }

        [Fact]
        public void SplitTestReportsItsGroupAndOneNeverAddedThrows()
        {
            var splitTest = new StripeCheckoutWithoutPaypalSplitTest();
            SplitTests.Add(splitTest, StripeCheckoutWithoutPaypalSplitTest.Groups.Enabled);

            Assert.True(SplitTests.WasAdded<StripeCheckoutWithoutPaypalSplitTest>());
            Assert.Same(StripeCheckoutWithoutPaypalSplitTest.Groups.Enabled, SplitTests.GetSplitTestGroupFor<StripeCheckoutWithoutPaypalSplitTest>());
            // Adding a split test also sets its CurrentGroup to the same group instance.
            Assert.Same(StripeCheckoutWithoutPaypalSplitTest.Groups.Enabled, splitTest.CurrentGroup);
            Assert.False(SplitTests.WasAdded<YouTubeParsingLibraryUsageSplitTest>());
            // Asking for the group of a split test that was never added throws
            // InvalidOperationException, and the message names that test's type.
            var error = Assert.Throws<InvalidOperationException>(() => SplitTests.GetSplitTestGroupFor<YouTubeParsingLibraryUsageSplitTest>());
            Assert.Contains(nameof(YouTubeParsingLibraryUsageSplitTest), error.Message);
        }
    }
}
