/*
 * The members every offer exposes: product, pack, kind, currency and total price.
 */
namespace Monetization.Payments
{
    public interface IOffer
    {
        Products Product { get; }

        PackType PackType { get; }

        OfferType Type { get; }

        Currency Currency { get; }

        decimal TotalPrice { get; }
    }
}
