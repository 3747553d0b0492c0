/*
 * Builds the checkout URI for a contextual commerce purchase. The constructor picks the base site
 * once from the current environment. Each call to ProvideUri then form-encodes the country, price,
 * product name and referrer into the query of the /ContextualCommerce path on that site.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Common.Tools;

namespace Monetization.Payments.DefaultPaymentUriProviders
{
    public class ProductUpdaterDirectContextualCommerceUriProvider : IUriProvider
    {
        private readonly Uri _baseUri;
        private readonly bool _isTestMode;

        public ProductUpdaterDirectContextualCommerceUriProvider(IEnvironmentProvider environmentProvider)
        {
            // Any environment other than Public, not just one named test environment, switches
            // to the staging site over plain HTTP.
            this._isTestMode = environmentProvider.GetEnvironment() != ApplicationEnvironment.Public;
            this._baseUri = _isTestMode ? 
                new Uri("http://staging-direct.payments.example") : 
                new Uri("https://direct.payments.example");
        }

        public Uri ProvideUri(PaymentQueryParametersModel queryParameters)
        {
            return this.ProvideContextualCommerceUri(queryParameters);
        }

        private Uri ProvideContextualCommerceUri(PaymentQueryParametersModel queryParameters)
        {
            var parameters = new Dictionary<string, string>()
            {
                { "country", queryParameters.Country },
                { "price", queryParameters.Price },
                { "productName", queryParameters.ProductName },
                { "referrer", queryParameters.Referrer },
            };
            // UriBuilder keeps the base scheme and host but replaces the path.
            // FormUrlEncodedContent escapes each value and joins the pairs with '&', so country
            // "US" and price "9.99" become "country=US&price=9.99&...". The encoded string is read
            // synchronously through .Result, blocking the caller until it is ready.
            return new UriBuilder(this._baseUri)
            {
                Path = "/ContextualCommerce",
                Query = new FormUrlEncodedContent(parameters).ReadAsStringAsync().Result
            }.Uri;
        }
    }
}
