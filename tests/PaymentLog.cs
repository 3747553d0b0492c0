using System;
using System.Collections.Generic;
using Monetization.Payments;

namespace Enterprise.Tests
{
    /// <summary>
    /// Records, in order, the sessions reported to analytics and the links opened in the app.
    /// </summary>
    public class PaymentLog : IWebPaymentAnalyticsSender, IInAppOpener
    {
        public List<string> Entries { get; } = new List<string>();

        public void Send(Guid paymentSessionId)
        {
            Entries.Add("sent " + paymentSessionId);
        }

        public void OpenInApp(string link, PackType pack, OfferType type, Products product)
        {
            Entries.Add("opened " + link + " " + pack + " " + type + " " + product);
        }
    }
}
