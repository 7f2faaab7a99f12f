/*
 * Builds a shopping cart checkout link. A ShoppingCartPayment gets the offer's total price and
 * canonical product id, the country and URI provider fixed at construction, a per-product
 * discount, and the extra data object produced for this payment. It is then tagged with the
 * session Guid before its link is generated.
 */
using Common.Tools;
using Monetization.Services.TextProviders.InApp;
using Monetization.Services.TextProviders.ShoppingCart;
using Monetization.Payments.DefaultPaymentUriProviders;

namespace Monetization.Payments
{
    public class ShoppingCartLinkGenerator : ILinkGenerator
    {
        private readonly string _country;
        private readonly IWebPaymentAnalyticsSender _webPaymentAnalyticsSender;
        private readonly IUriProvider _uriProvider;
        private readonly IShoppingCartAdditionalDataProvider _shoppingCartAdditionalDataProvider;

        public ShoppingCartLinkGenerator(string country, IWebPaymentAnalyticsSender webPaymentAnalyticsSender, IUriProvider uriProvider, IShoppingCartAdditionalDataProvider shoppingCartAdditionalDataProvider)
        {
            _country = country;
            _webPaymentAnalyticsSender = webPaymentAnalyticsSender;
            _uriProvider = uriProvider;
            _shoppingCartAdditionalDataProvider = shoppingCartAdditionalDataProvider;
        }

        public string GenerateLinkFor(IPaymentInfo paymentInfo)
        {
            // The data provider is asked once per link with this payment's info, so the extra data
            // can differ from one offer or request to the next.
            var paymentMethod = new ShoppingCartPayment(_webPaymentAnalyticsSender, paymentInfo.Offer.TotalPrice,
                _uriProvider, OfferNameToCanonicalProductIdMapping.GetCanonicalProductId(paymentInfo.Offer.Product), _country,
                GetDiscountAmountForProduct(paymentInfo.Offer.Product),
                _shoppingCartAdditionalDataProvider.Provide(paymentInfo));
            paymentMethod.SetPaymentSessionGuid(paymentInfo.PaymentSessionId);

            return paymentMethod.GenerateLink();
        }

        private decimal GetDiscountAmountForProduct(Products product)
        {
            // This follows the same rule as the contextual-commerce generator: a discount argument
            // of 19 for FMVideoDownloaderSubscriptionToBurn and 0 for every other product, so no
            // product makes it throw.
            return (product == Products.FMVideoDownloaderSubscriptionToBurn) ? 19 : 0;
        }
    }
}
