/*
 * Builds a store checkout URL for one product: a factory method picks the store path, the
 * constructor keeps the price, coupon, referrer and currency, and GenerateLink turns them into a
 * form-encoded query. Callers set the session id with SetPaymentSessionGuid before GenerateLink,
 * since the link carries whatever id is set then, and Guid.Empty if none was.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;

namespace Monetization.Payments
{
    /// <summary>
    /// A store checkout link: one-step payments go straight to the instant checkout, two-step
    /// payments to the test store's product page.
    /// </summary>
    public class FastSpringPayment
    {
        private readonly Uri _storeUri;
        private readonly string _coupon;
        private readonly double _price;
        private readonly string _referrer;
        private readonly string _currencyCode;
        private Guid _paymentSessionGuid;

        /// <summary>
        /// Private, so every instance comes from one of the two factory methods and always has a
        /// store URI.
        /// </summary>
        private FastSpringPayment(Uri storeUri, string coupon, double price, string referrer, string currencyCode)
        {
            _storeUri = storeUri;
            _coupon = coupon;
            _price = price;
            _referrer = referrer;
            _currencyCode = currencyCode;
        }

        /// <summary>
        /// The product id becomes the last path segment of the instant-checkout URI.
        /// </summary>
        public static FastSpringPayment CreateOneStepPayment(string productId, string coupon, double price, string referrer, string currencyCode)
        {
            return new FastSpringPayment(
                new Uri("https://sites.fastspring.example/store/instant/" + productId), coupon, price, referrer, currencyCode);
        }

        /// <summary>
        /// Same layout as the one-step payment, but the product id ends the test store's
        /// product-page path.
        /// </summary>
        public static FastSpringPayment CreateTwoStepTestStorePayment(string productId, string coupon, double price, string referrer, string currencyCode)
        {
            return new FastSpringPayment(
                new Uri("https://test.fastspring.example/store/product/" + productId), coupon, price, referrer, currencyCode);
        }

        public void SetPaymentSessionGuid(Guid paymentSessionGuid)
        {
            _paymentSessionGuid = paymentSessionGuid;
        }

        /// <summary>
        /// The query is form-encoded; the coupon is left out when there is none.
        /// </summary>
        public string GenerateLink()
        {
            // The price uses the invariant culture, so 19.95 is sent as 19.95 whatever the
            // machine's culture.
            var parameters = new Dictionary<string, string>
            {
                { "referrer", _referrer },
                { "price", _price.ToString(CultureInfo.InvariantCulture) },
                { "currency", _currencyCode },
                { "session", _paymentSessionGuid.ToString() }
            };
            // Without a coupon the key is left out entirely rather than sent empty.
            if (_coupon != null)
                parameters.Add("coupon", _coupon);

            // UriBuilder replaces any query the store URI had; ReadAsStringAsync on in-memory
            // content is awaited synchronously through Result.
            return new UriBuilder(_storeUri)
            {
                Query = new FormUrlEncodedContent(parameters).ReadAsStringAsync().Result
            }.Uri.AbsoluteUri;
        }
    }
}
