namespace Monetization.Payments.PriceProvidersInterfaces
{
	/// <summary>
	/// The prices shown struck through beside the short, long and unlimited offers.
	/// </summary>
	public interface ICrossedOutSubscriptionPricesProvider
	{
		double GetCrossedOutShortPeriodPrice();

		double GetCrossedOutLongPeriodPrice();

		double GetCrossedOutUnlimitedPeriodPrice();
	}
}
