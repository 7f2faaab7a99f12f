namespace Monetization.Payments.PriceProvidersInterfaces
{
    /// <summary>
    /// Implemented by the application and handed in.
    /// </summary>
    public interface ISubscriptionPricesProvider
    {
        decimal GetShortPeriodPrice();

        decimal GetLongPeriodPrice();

        decimal GetUnlimitedPeriodPrice();

        decimal GetInitialShortPeriodPrice();

        decimal GetInitialLongPeriodPrice();

        decimal GetOneYearExperimentalPrice();
    }
}
