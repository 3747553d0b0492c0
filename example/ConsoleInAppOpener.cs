using System;
using Monetization.Payments;

namespace Example
{
    /// <summary>
    /// Stand-in for the desktop program's checkout window: prints what it would open.
    /// </summary>
    public class ConsoleInAppOpener : IInAppOpener
    {
        public void OpenInApp(string link, PackType pack, OfferType type, Products product)
        {
            Console.WriteLine("  opened in app: " + link + " (" + pack + ", " + type + ", " + product + ")");
        }
    }
}
