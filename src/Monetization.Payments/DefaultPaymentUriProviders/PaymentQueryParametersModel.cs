namespace Monetization.Payments.DefaultPaymentUriProviders
{
    /// <summary>
    /// The values a URI provider puts into the checkout link's query.
    /// </summary>
    public class PaymentQueryParametersModel
    {
        public string Country { get; set; }
        public string Price { get; set; }
        public string ProductName { get; set; }
        public string Referrer { get; set; }
    }
}
