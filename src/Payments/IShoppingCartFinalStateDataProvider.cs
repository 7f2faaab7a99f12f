/*
 * Returns an untyped object for one payment, shaped like the additional-data provider.
 */
namespace Monetization.Payments
{
    public interface IShoppingCartFinalStateDataProvider
    {
        object Provide(IPaymentInfo paymentInfo);
    }
}
