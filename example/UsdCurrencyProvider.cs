using Monetization.Payments;

namespace Example
{
    /// <summary>
    /// Stand-in for the desktop program's currency choice: always US dollars.
    /// </summary>
    public class UsdCurrencyProvider : IOfferCurrencyProvider
    {
        public Currency GetCurrency()
        {
            return Currency.Usd;
        }
    }
}
