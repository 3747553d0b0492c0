using System;
using System.Globalization;
using Monetization.Payments.DefaultPaymentUriProviders;

namespace Monetization.Payments
{
    /// <summary>
    /// A contextual-commerce checkout: the URI provider decides the host and the query layout.
    /// </summary>
    public class DirectContextualCommercePayment
    {
        private readonly IWebPaymentAnalyticsSender _webPaymentAnalyticsSender;
        private readonly double _price;
        private readonly IUriProvider _uriProvider;
        private readonly string _productId;
        private readonly string _country;
        private Guid _paymentSessionGuid;

        public DirectContextualCommercePayment(IWebPaymentAnalyticsSender webPaymentAnalyticsSender, double price, IUriProvider uriProvider, string productId, string country)
        {
            _webPaymentAnalyticsSender = webPaymentAnalyticsSender;
            _price = price;
            _uriProvider = uriProvider;
            _productId = productId;
            _country = country;
        }

        public void SetPaymentSessionGuid(Guid paymentSessionGuid)
        {
            _paymentSessionGuid = paymentSessionGuid;
        }

        /// <summary>
        /// Reports the session, unless no sender was given, then returns the link with the session
        /// as its referrer.
        /// </summary>
        public string GenerateLink()
        {
            _webPaymentAnalyticsSender?.Send(_paymentSessionGuid);

            var uri = _uriProvider.ProvideUri(new PaymentQueryParametersModel
            {
                Country = _country,
                Price = _price.ToString(CultureInfo.InvariantCulture),
                ProductName = _productId,
                Referrer = _paymentSessionGuid.ToString()
            });
            return uri.AbsoluteUri;
        }
    }
}
