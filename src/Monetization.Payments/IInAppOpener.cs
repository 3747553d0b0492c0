namespace Monetization.Payments
{
    /// <summary>
    /// Opens a checkout link inside the application.
    /// </summary>
    public interface IInAppOpener
    {
        void OpenInApp(string link, PackType pack, OfferType type, Products product);
    }
}
