/*
 * Sets the base pack-form texts for the infinite pack in the constructor. It uses its own header
 * and top text with the shared choose-plan rows, and the per-offer description defaults stay
 * unchanged.
 */
namespace Monetization.Services.TextProviders.PackForms
{
    using Monetization.Resources;

    public class InfinitePackFormsTextProvider: PackFormsTextProviderBase
    {
        public InfinitePackFormsTextProvider()
        {
            PurchaseHeader = Monetization.FACInfinitePackPurchaseHeader;
            PurchaseBodyTopText = Monetization.FACInfinitePackPurchaseBodyTop;
            PurchaseBodyDescriptionText = Monetization.ChooseSubscriptionPlanTextFirstRow;
            PurchaseBodyAdditionalDescriptionText = Monetization.ChooseSubscriptionPlanTextSecondRow;

            PayPalButtonText = Monetization.PayPalButtonText;
            // The card label is taken from PayWithCardButtonText, as in the conversion premium
            // provider.
            PayWithCardButtonText = Monetization.PayWithCardButtonText;
        }
    }
}
