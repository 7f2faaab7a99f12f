/*
 * Sets the mega pack trial form texts. Three of the five per-offer descriptions are replaced with
 * mega-pack specific resources; the other two keep the base defaults.
 */
namespace Monetization.Services.TextProviders.PackForms
{
    using Monetization.Resources;

    public class MegaPackEverywhereTrialFormsTextProvider : PackFormsTextProviderBase
    {
        public MegaPackEverywhereTrialFormsTextProvider() 
        {
            PurchaseHeader = Monetization.MegaPackBuyTitle;
            PurchaseBodyTopText = Monetization.FVCUpgradeToKingLevel;
            PurchaseBodyDescriptionText = Monetization.MegaPackLifetimePurchaseHeader;
            // Base property initializers run before this constructor body, so these assignments
            // overwrite the week, month and unlimited defaults.
            // PurchaseBodyAdditionalDescriptionText is not assigned here, so it keeps its initial
            // null value.
            DescriptionTextForMonthSubscriptionOffer = Monetization.MegaPackOfferSubtitleSubscription;
            DescriptionTextForUnlimitedOffer = Monetization.MegaPackOfferSubtitleLifetime;
            DescriptionTextForWeekSubscriptionOffer = Monetization.MegaPackOfferSubtitleTrial;

            PayPalButtonText = Monetization.PayPalButtonText;
            PayWithCardButtonText = Monetization.BuyButtonText;
        }
    }
}
