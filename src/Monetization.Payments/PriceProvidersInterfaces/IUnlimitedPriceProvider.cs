/*
 * One unlimited price, used for the exit and super-sale offers.
 */
namespace Monetization.Payments.PriceProvidersInterfaces
{
	public interface IUnlimitedPriceProvider
	{
		double GetUnlimitedPrice();
	}
}
