/*
 * Builds direct contextual-commerce payment links for video downloader offers, mapping each
 * product to a store product id with a local switch. Unlike FvcFastSpringLinkGenerator, it takes
 * an environment provider instead of a URI provider and builds a fresh preselected-cross-sell URI
 * provider from it on every call. The payment is created with the injected analytics sender and
 * country, given the session GUID, and asked for its link. Two subscription products pick their id
 * from a split test group at call time, so the same offer can yield different links for users in
 * different groups.
 */
using System;
using Common.Tools;
using Monetization.Payments.DefaultPaymentUriProviders;
using SplitTesting;
using SplitTesting.Tests;

namespace Monetization.Payments
{
    public class FvdFastSpringContextualCommerceLinkGenerator : ILinkGenerator
    {
        private readonly string _country;
        private readonly IWebPaymentAnalyticsSender _webPaymentAnalyticsSender;
        private readonly IEnvironmentProvider _environmentProvider;

        public FvdFastSpringContextualCommerceLinkGenerator(string country, IWebPaymentAnalyticsSender webPaymentAnalyticsSender, IEnvironmentProvider environmentProvider)
        {
            _country = country;
            _webPaymentAnalyticsSender = webPaymentAnalyticsSender;
            _environmentProvider = environmentProvider;
        }

        public string GenerateLinkFor(IPaymentInfo paymentInfo)
        {
            // A new URI provider is created for each link, so nothing from one call's provider
            // carries over to the next.
            var contextualProvider = new DirectContextualCommercePreselectedCrossSellItemsUriProvider(_environmentProvider);
            var contextualPayment = new DirectContextualCommercePayment(_webPaymentAnalyticsSender, paymentInfo.Offer.Price, contextualProvider, GetProductId(paymentInfo.Offer.Product), _country);
            contextualPayment.SetPaymentSessionGuid(paymentInfo.PaymentSessionId);

            return contextualPayment.GenerateLink();
        }

        private static string GetProductId(Products product)
        {
            switch (product)
            {
                // All three sale variants map to the same product id.
                case Products.PremiumPackSale:
                case Products.PremiumPackSaleOld:
                case Products.PremiumPackSale2013:
                    return "premiumpacksale";
                case Products.PremiumUnlimited:
                    return "dravotovideodownloaderpremiumpackunlimited";
                case Products.PremiumYear:
                    return "dravotovideodownloaderpremiumpack1year";
                case Products.PremiumConversionUnlimited: 
                    return "premiumconversionunlimited";
                case Products.PremiumConversionYear: 
                    return "premiumconversion1year";
                case Products.FvdPremiumPackUnlimited: 
                    return "fvdpremiumpackunlimited";
                case Products.FvdPremiumPack: 
                    return "fvdpremiumpack1year";
                case Products.FvdPremiumPack2013: 
                    return "fvdpremiumpack";
                case Products.RemoveBrandingMonthly:
                    return "dravotovideodownloaderremovebranding1month";
                case Products.PremiumMonthly:
                    return "dravotovideodownloaderpremiumpack1month";
                case Products.PremiumAdvancedMonthly:
                    // The AdvancedCrossSaleSplitTest group is read on every call. In the Enabled
                    // group the id with the promotion suffix is returned; in any other group the
                    // plain id is returned.
                    if (SplitTests.GetSplitTestGroupFor<AdvancedCrossSaleSplitTest>() == AdvancedCrossSaleSplitTest.Groups.Enabled)
                        return "fvd-premium-pack-subscription-1-month-with-promotion";
                    return "fvd-premium-pack-subscription-1-month";
                case Products.PremiumAdvancedAnnual:
                    // Same split test and rule as the monthly case, applied to the annual
                    // product's pair of ids.
                    if (SplitTests.GetSplitTestGroupFor<AdvancedCrossSaleSplitTest>() == AdvancedCrossSaleSplitTest.Groups.Enabled)
                        return "fvd-premium-pack-subscription-6-months-with-promotion";
                    return "fvd-premium-pack-subscription-6-months";
                // None is rejected with InvalidOperationException instead of falling through to
                // the generic error below.
                case (Products.None):
                    throw new InvalidOperationException("Unknown product");
            }
            // Any product not listed in the switch, such as FacUnlimited, leaves it and ends here
            // with ArgumentOutOfRangeException.
            throw new ArgumentOutOfRangeException();
        }
    }
}
