/*
 * Produces a direct contextual-commerce checkout link from an offer. It uses the country and URI
 * provider fixed at construction, the offer's canonical product id and a per-product discount,
 * then tags the payment with the session Guid before generating the link.
 */
using Common.Tools;
using Monetization.Payments.DefaultPaymentUriProviders;

namespace Monetization.Payments
{
    public class FvcFastSpringLinkGenerator : ILinkGenerator
    {
        private readonly string _country;
        private readonly IWebPaymentAnalyticsSender _webPaymentAnalyticsSender;
        private readonly IUriProvider _contextualCommerceUriProvider;

        public FvcFastSpringLinkGenerator(string country, IWebPaymentAnalyticsSender webPaymentAnalyticsSender, IUriProvider contextualCommerceUriProvider)
        {
            _country = country;
            _webPaymentAnalyticsSender = webPaymentAnalyticsSender;
            _contextualCommerceUriProvider = contextualCommerceUriProvider;
        }

        public string GenerateLinkFor(IPaymentInfo paymentInfo)
        {
            // The arguments go in this order: analytics sender, total price, URI provider,
            // canonical product id, country, discount.
            var paymentMethod = new DirectContextualCommercePayment(_webPaymentAnalyticsSender,
                paymentInfo.Offer.TotalPrice, _contextualCommerceUriProvider,
                OfferNameToCanonicalProductIdMapping.GetCanonicalProductId(paymentInfo.Offer.Product), _country,
                GetDiscountAmountForProduct(paymentInfo.Offer.Product));
            paymentMethod.SetPaymentSessionGuid(paymentInfo.PaymentSessionId);

            return paymentMethod.GenerateLink();
        }

        private decimal GetDiscountAmountForProduct(Products product)
        {
            // Only FMVideoDownloaderSubscriptionToBurn gets a discount argument of 19. Every other
            // product, Unknown included, gets 0, so this method never throws.
            return (product == Products.FMVideoDownloaderSubscriptionToBurn) ? 19 : 0;
        }
    }
}
