/*
 * Fills the base pack-form texts for the remove-branding offer in the constructor. It uses the
 * full premium-pack header, and the per-offer descriptions keep the base class defaults.
 */
namespace Monetization.Services.TextProviders.PackForms
{
    using Monetization.Resources;

    public class FvdRemoveBrandingPackFormsTextProvider : PackFormsTextProviderBase
    {
        public FvdRemoveBrandingPackFormsTextProvider()
        {
            PurchaseHeader = Monetization.FVDInstallDravotoVideoDownloaderPremiumPackFull;
            PurchaseBodyTopText = Monetization.FVDRemoveBranding;
            PurchaseBodyDescriptionText = Monetization.ChooseSubscriptionPlanTextFirstRow;
            PurchaseBodyAdditionalDescriptionText = Monetization.ChooseSubscriptionPlanTextSecondRow;

            PayPalButtonText = Monetization.PayPalButtonText;
            // The card button label comes from BuyButtonText, not from the PayWithCardButtonText
            // resource.
            PayWithCardButtonText = Monetization.BuyButtonText;
        }
    }
}
