using System;

namespace Monetization.Payments
{
    /// <summary>
    /// Reports a web payment session to analytics.
    /// </summary>
    public interface IWebPaymentAnalyticsSender
    {
        void Send(Guid paymentSessionId);
    }
}
