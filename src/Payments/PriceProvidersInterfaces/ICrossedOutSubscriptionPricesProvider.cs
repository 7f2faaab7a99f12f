namespace Monetization.Payments.PriceProvidersInterfaces
{
    /// <summary>
    /// Implemented by the application and handed in.
    /// </summary>
    public interface ICrossedOutSubscriptionPricesProvider
    {
        decimal GetCrossedOutUnlimitedPeriodPrice();

        decimal GetCrossedOutShortPeriodPrice();

        decimal GetCrossedOutLongPeriodPrice();

        decimal GetOneYearCrossedOutExperimentalPrice();
    }
}
