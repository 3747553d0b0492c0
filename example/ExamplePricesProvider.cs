/*
 * Answers every price interface the example hands to the library with fixed numbers, so one object
 * serves as the subscription, crossed-out, advanced, hard-coded and unlimited price source.
 */
using Monetization.Payments.PriceProvidersInterfaces;

namespace Example
{
    /// <summary>
    /// Stand-in for the desktop program's price lists: fixed prices for every price interface.
    /// </summary>
    public class ExamplePricesProvider : ISubscriptionPricesProvider, ICrossedOutSubscriptionPricesProvider,
        IAdvancedSubscriptionPricesProvider, IHardCodedPricesProvider, IUnlimitedPriceProvider
    {
        public double GetShortPeriodPrice() { return 19.95; }
        public double GetLongPeriodPrice() { return 29.95; }
        public double GetUnlimitedPeriodPrice() { return 59.95; }
        /// <summary>
        /// Each crossed-out price sits above its matching offer price, e.g. 39.95 struck through
        /// beside 19.95 for the short period.
        /// </summary>
        public double GetCrossedOutShortPeriodPrice() { return 39.95; }
        public double GetCrossedOutLongPeriodPrice() { return 79.95; }
        public double GetCrossedOutUnlimitedPeriodPrice() { return 119.95; }
        /// <summary>
        /// The initial prices, 9.95 and 14.95, are below the regular short and long prices of 19.95
        /// and 29.95.
        /// </summary>
        public double GetInitialShortPeriodPrice() { return 9.95; }
        public double GetInitialLongPeriodPrice() { return 14.95; }
        /// <summary>
        /// Both periods count in months, so the short period is 6 months and the long one 12.
        /// </summary>
        public string GetLongPeriodUnit() { return "month"; }
        public string GetShortPeriodUnit() { return "month"; }
        public int GetLongPeriodLength() { return 12; }
        public int GetShortPeriodLength() { return 6; }
        public double GetRenewalSubscriptionPrice() { return 24.95; }
        public double GetUnlimitedPrice() { return 49.95; }
    }
}
