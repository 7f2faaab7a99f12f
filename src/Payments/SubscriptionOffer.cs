/*
 * Adds a renewal price to Offer. Description and discount aren't passed to the base, so they stay
 * at null and 0.
 */
namespace Monetization.Payments
{
    public class SubscriptionOffer : Offer
    {
        public SubscriptionOffer(decimal totalPrice, Products product, PackType packType, OfferType type, Currency currency,
            string title = null, decimal crossedOutPrice = 0, decimal renewalPrice = 0)
            : base(totalPrice, product, packType, type, currency, title, crossedOutPrice)
        {
            RenewalPrice = renewalPrice;
        }

        public decimal RenewalPrice { get; }
    }
}
