namespace Monetization.Payments.PriceProvidersInterfaces
{
    /// <summary>
    /// Implemented by the application and handed in.
    /// </summary>
    public interface IDiscountAmountProvider
    {
        decimal GetDiscountAmount();
    }
}
