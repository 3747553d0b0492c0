/*
 * Declares one method that returns a renewal subscription price as a double.
 */
namespace Monetization.Payments.PriceProvidersInterfaces
{
	public interface IHardCodedPricesProvider
	{
		double GetRenewalSubscriptionPrice();
	}
}
