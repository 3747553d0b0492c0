/*
 * Extends subscription prices with an initial price, a unit string and a length for both a short
 * and a long period.
 */
namespace Monetization.Payments.PriceProvidersInterfaces
{
	public interface IAdvancedSubscriptionPricesProvider : ISubscriptionPricesProvider
	{
		double GetInitialShortPeriodPrice();

		double GetInitialLongPeriodPrice();

		string GetLongPeriodUnit();

		string GetShortPeriodUnit();

		int GetLongPeriodLength();
		
		int GetShortPeriodLength();
	}

}
