/*
 * Picks the title once, at construction, from the offer's pack: MegaPackEverywhere gets one
 * resource string and every other pack gets the other.
 */
using Monetization.Payments;

namespace Monetization.Services.TextProviders.InApp
{
    using Monetization.Resources;

    public class InAppPaymentTextProvider : IInAppPaymentTextProvider
    {
        public InAppPaymentTextProvider(IOffer offer)
        {
            Title = offer.PackType == PackType.MegaPackEverywhere
                ? Monetization.MegaPackBuyTitle
                : Monetization.FVDInstallDravotoVideoDownloaderPremiumPack;
        }

        public string Title { get; }
    }
}
