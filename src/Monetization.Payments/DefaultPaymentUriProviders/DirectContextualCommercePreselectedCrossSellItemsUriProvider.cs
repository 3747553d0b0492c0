/*
 * Builds the link to the contextual commerce page. The constructor picks the host once from the
 * environment. ProvideUri then adds the path and a form-encoded query made from the payment
 * parameters and a split-test group name.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Common.Tools;
using SplitTesting;
using SplitTesting.Tests;

namespace Monetization.Payments.DefaultPaymentUriProviders
{
    public class DirectContextualCommercePreselectedCrossSellItemsUriProvider : IUriProvider
    {
        private readonly Uri _baseUri;

        public DirectContextualCommercePreselectedCrossSellItemsUriProvider(
            IEnvironmentProvider environmentProvider)
        {
            // Only the Public environment gets the HTTPS host; every other environment uses the
            // staging HTTP host.
            _baseUri = environmentProvider.GetEnvironment() == ApplicationEnvironment.Public
                ? new Uri("https://direct.shop.example")
                : new Uri("http://staging-direct.shop.example");
        }

        public Uri ProvideUri(PaymentQueryParametersModel queryParameters)
        {
            // If the split test was not added, OnePreselected is used, so the experiment parameter
            // is always sent.
            var preselectedCrossSellItemsSplitTestGroup = SplitTests.WasAdded<PreselectedCrossSellItemsSplitTest>()
                ? SplitTests.GetSplitTestGroupFor<PreselectedCrossSellItemsSplitTest>()
                : PreselectedCrossSellItemsSplitTest.Groups.OnePreselected;

            var parameters = new Dictionary<string, string>
            {
                { "country", queryParameters.Country },
                { "price", queryParameters.Price },
                { "productName", queryParameters.ProductName },
                { "referrer", queryParameters.Referrer },
                { "preselectedCrossSellItemsExperiment", preselectedCrossSellItemsSplitTestGroup.GroupName }
            };

            return new UriBuilder(_baseUri)
            {
                Path = "/ContextualCommerce",
                Query = new FormUrlEncodedContent(parameters).ReadAsStringAsync().Result
            }.Uri;
        }
    }
}
