/*
 * An immutable offer: the constructor sets every value once, and each property has only a getter.
 */
namespace Monetization.Payments
{
    public class Offer : IOffer
    {
        /// <summary>
        /// Only price, product, pack, type and currency are required. Title and description default
        /// to null, and crossed-out price and discount default to 0, so a caller that omits them
        /// gets an offer with neither.
        /// </summary>
        public Offer(decimal totalPrice, Products product, PackType packType, OfferType type, Currency currency,
            string title = null, decimal crossedOutPrice = 0, string description = null, decimal discountAmount = 0)
        {
            TotalPrice = totalPrice;
            Product = product;
            PackType = packType;
            Type = type;
            Currency = currency;
            Title = title;
            CrossedOutPrice = crossedOutPrice;
            Description = description;
            DiscountAmount = discountAmount;
        }

        public decimal TotalPrice { get; }

        public Products Product { get; }

        public PackType PackType { get; }

        public OfferType Type { get; }

        public Currency Currency { get; }

        public string Title { get; }

        public decimal CrossedOutPrice { get; }

        public string Description { get; }

        public decimal DiscountAmount { get; }
    }
}
