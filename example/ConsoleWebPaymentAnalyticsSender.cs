using System;
using Monetization.Payments;

namespace Example
{
    /// <summary>
    /// Stand-in for the desktop program's analytics: prints the reported session.
    /// </summary>
    public class ConsoleWebPaymentAnalyticsSender : IWebPaymentAnalyticsSender
    {
        public void Send(Guid paymentSessionId)
        {
            Console.WriteLine("  analytics: payment session " + paymentSessionId);
        }
    }
}
