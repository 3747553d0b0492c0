/*
 * Builds the three premium pack offers, returned in this order: a monthly and an annual
 * SubscriptionOffer priced from the provider's short and long period prices, then a one-off
 * unlimited Offer priced from its unlimited price. All three share the currency taken once from
 * the currency provider when the factory is constructed.
 */
using System.Collections.Generic;
using Monetization.Payments.PriceProvidersInterfaces;

namespace Monetization.Payments
{
    public class FvdPackOffersFactory : IFvdPackOffersFactory
    {
        private readonly Currency _currency;

        public FvdPackOffersFactory(IOfferCurrencyProvider offerCurrencyProvider)
        {
            _currency = offerCurrencyProvider.GetCurrency();
        }

        public IEnumerable<IOffer> GetPremiumPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            // PremiumAdvancedMonthly and PremiumAdvancedAnnual are the products whose ids
            // FvdFastSpringContextualCommerceLinkGenerator chooses by split test group.
            var premiumPackMonthly = new SubscriptionOffer(
                subscriptionPricesProvider.GetShortPeriodPrice(),
                Products.PremiumAdvancedMonthly,
                PackType.Premium,
                OfferType.Advanced6,
                _currency);

            var premiumPackAnnual = new SubscriptionOffer(
                subscriptionPricesProvider.GetLongPeriodPrice(),
                Products.PremiumAdvancedAnnual,
                PackType.Premium,
                OfferType.AdvancedAnnual2013,
                _currency);

            var premiumPackUnlimited = new Offer(
                subscriptionPricesProvider.GetUnlimitedPeriodPrice(),
                Products.PremiumUnlimited,
                PackType.Premium,
                OfferType.FvdPremiumPackInfinite2013,
                _currency);

            return new IOffer[] { premiumPackMonthly, premiumPackAnnual, premiumPackUnlimited };
        }
    }
}
