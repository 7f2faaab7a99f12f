/*
 * Sets the base pack-form texts for the mega pack new-design form in the constructor. Only the
 * first description row is built with string.Format; every other text is read straight from the
 * resources.
 */
namespace Monetization.Services.TextProviders.PackForms
{
    using Monetization.Resources;

    public class MegaPackEverywhereNewDesignFormsTextProvider : PackFormsTextProviderBase
    {
        public MegaPackEverywhereNewDesignFormsTextProvider()
        {
            PurchaseHeader = Monetization.FVCMegaPackPurchaseHeader;
            PurchaseBodyTopText = Monetization.FVCUpgradeToKingLevel;
            // The literal 80 fills the template's first placeholder, and the resource string
            // decides how that number is worded. If the template has no {0}, the number does not
            // appear.
            PurchaseBodyDescriptionText = string.Format(Monetization.FsAdvancedSubscriptionChoosePlanTextFirstRow, 80);
            PurchaseBodyAdditionalDescriptionText = Monetization.ChooseSubscriptionPlanTextSecondRow;
            PayPalButtonText = Monetization.PayPalButtonText;
            PayWithCardButtonText = Monetization.BuyButtonText;
        }
    }
}
