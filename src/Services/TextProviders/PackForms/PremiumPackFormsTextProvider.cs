/*
 * Sets the base pack-form texts for the premium pack in the constructor. It uses the full premium
 * header, the upgrade top text and the shared choose-plan rows, and the per-offer defaults are
 * untouched.
 */
namespace Monetization.Services.TextProviders.PackForms
{
    using Monetization.Resources;

    public class PremiumPackFormsTextProvider : PackFormsTextProviderBase
    {
        public PremiumPackFormsTextProvider()
        {
            PurchaseHeader = Monetization.FVDInstallDravotoVideoDownloaderPremiumPackFull;
            PurchaseBodyTopText = Monetization.FVDUpgradeToKingLevel;
            PurchaseBodyDescriptionText = Monetization.ChooseSubscriptionPlanTextFirstRow;
            PurchaseBodyAdditionalDescriptionText = Monetization.ChooseSubscriptionPlanTextSecondRow;

            PayPalButtonText = Monetization.PayPalButtonText;
            PayWithCardButtonText = Monetization.BuyButtonText;
        }
    }
}
