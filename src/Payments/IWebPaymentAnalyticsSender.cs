namespace Monetization.Payments
{
    /// <summary>
    /// Implemented by the application and handed in.
    /// </summary>
    public interface IWebPaymentAnalyticsSender
    {
    }
}
