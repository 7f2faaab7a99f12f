/*
 * Sets the pack-form texts of PackFormsTextProviderBase for a conversion premium pack, all in the
 * constructor. The five per-offer description texts keep the defaults from the base initializers.
 */
namespace Monetization.Services.TextProviders.PackForms
{
    using Monetization.Resources;

    public class ConversionPremiumPackFormsTextProvider : PackFormsTextProviderBase
    {
        public ConversionPremiumPackFormsTextProvider()
        {
            PurchaseHeader = Monetization.FVDInstallDravotoVideoDownloaderPremiumPack;
            PurchaseBodyTopText = Monetization.FVDConvertToMp3AndAvi;
            PurchaseBodyDescriptionText = Monetization.ChooseSubscriptionPlanTextFirstRow;
            PurchaseBodyAdditionalDescriptionText = Monetization.ChooseSubscriptionPlanTextSecondRow;

            PayPalButtonText = Monetization.PayPalButtonText;
            // The card button label comes from the PayWithCardButtonText resource; several sibling
            // providers use BuyButtonText for this label instead.
            PayWithCardButtonText = Monetization.PayWithCardButtonText;
        }
    }
}
