/*
 * Regular prices for the short, long and unlimited subscription periods.
 */
namespace Monetization.Payments.PriceProvidersInterfaces
{
	public interface ISubscriptionPricesProvider
	{
		double GetShortPeriodPrice();

		double GetLongPeriodPrice();

		double GetUnlimitedPeriodPrice();
	}
}
