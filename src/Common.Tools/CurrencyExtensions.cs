using System;
using Monetization.Payments;

namespace Common.Tools
{
    public static class CurrencyExtensions
    {
        /// <summary>
        /// The ISO 4217 code of the currency, as the payment links carry it.
        /// </summary>
        public static string ToCurrencyCode(this Currency currency)
        {
            switch (currency)
            {
                case Currency.Usd:
                    return "USD";
                case Currency.Eur:
                    return "EUR";
            }
            throw new ArgumentOutOfRangeException(nameof(currency));
        }
    }
}
