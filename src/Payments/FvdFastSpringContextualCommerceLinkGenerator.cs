/*
 * Generates a direct contextual-commerce checkout link for video-downloader and video-converter
 * offers, using a hard-coded table from Products values to product id strings. Unlike the sibling
 * generator that receives an IUriProvider, it creates a fresh DirectContextualCommerceUriProvider
 * from the stored environment provider on every call. It always passes a discount of 0. The
 * session Guid is attached before the link is generated and returned.
 */
using System;
using Common.Tools;
using Monetization.Payments.DefaultPaymentUriProviders;

namespace Monetization.Payments
{
    public class FvdFastSpringContextualCommerceLinkGenerator : ILinkGenerator
    {
        private readonly string _country;
        private readonly IWebPaymentAnalyticsSender _webPaymentAnalyticsSender;
        private readonly IEnvironmentProvider _environmentProvider;

        public FvdFastSpringContextualCommerceLinkGenerator(string country, IWebPaymentAnalyticsSender webPaymentAnalyticsSender, IEnvironmentProvider environmentProvider)
        {
            _country = country;
            _webPaymentAnalyticsSender = webPaymentAnalyticsSender;
            _environmentProvider = environmentProvider;
        }

        public string GenerateLinkFor(IPaymentInfo paymentInfo)
        {
            // A new URI provider is made per call, so no URI provider instance is shared between
            // calls; only the environment provider given to the constructor is reused.
            IUriProvider uriProvider = new DirectContextualCommerceUriProvider(_environmentProvider);

            // The final 0 is the discount argument, so this generator applies no per-product
            // discount, unlike the sibling generator that gives one product 19.
            var paymentMethod = new DirectContextualCommercePayment(_webPaymentAnalyticsSender,
                paymentInfo.Offer.TotalPrice, uriProvider, GetProductId(paymentInfo.Offer.Product), _country, 0);
            paymentMethod.SetPaymentSessionGuid(paymentInfo.PaymentSessionId);

            return paymentMethod.GenerateLink();
        }

        private static string GetProductId(Products product)
        {
            // Several products can share one id: all three premium-pack trial variants (one week,
            // one month, one year) map to the same sale id. Unknown throws
            // InvalidOperationException. Any product not listed, such as the audio-converter
            // packs, reaches ArgumentOutOfRangeException.
            switch (product)
            {
                case Products.Video_Downloader_PremiumPackTrial_1Year:
                case Products.Video_Downloader_PremiumPackTrial_OneWeek:
                case Products.Video_Downloader_PremiumPackTrial_OneMonth:
                    return "premiumpacksale";
                case Products.FMVideoDownloaderPremiumPackUnlimited:
                    return "dravotovideodownloaderpremiumpackunlimited";
                case Products.FMVideoDownloaderPremiumPack1Year:
                    return "dravotovideodownloaderpremiumpack1year";
                case Products.FMVideoConverterPremiumUnlimited:
                    return "premiumconversionunlimited";
                case Products.FMVideoConverterPremium1Year:
                    return "premiumconversion1year";
                case Products.FvdPremiumPackUnlimited:
                    return "fvdpremiumpackunlimited";
                case Products.FvdPremiumPack1Year:
                    return "fvdpremiumpack1year";
                case Products.FMVideoDownloaderPremiumPack:
                    return "fvdpremiumpack";
                case Products.FMVideoDownloaderRemoveBrandingOneMonth:
                    return "dravotovideodownloaderremovebranding1month";
                case Products.FMVideoDownloaderPremiumPackOneMonthSubscription:
                    return "dravotovideodownloaderpremiumpack1month";
                case Products.FVD_Premium_Pack_Subscription_1_month:
                    return "fvd-premium-pack-subscription-1-month";
                case Products.FVD_Premium_Pack_Subscription_6_months:
                    return "fvd-premium-pack-subscription-6-months";
                case Products.Unknown:
                    throw new InvalidOperationException("Unknown product");
            }

            throw new ArgumentOutOfRangeException();
        }
    }
}
