/*
 * Holds the text set shared by every pack-form provider and serves it through two interfaces.
 * Subclasses fill the values in their constructors through protected setters. Five
 * offer-description properties get resource defaults from initializers, which run before any
 * subclass constructor body, so a subclass assigns only the values it wants to change. The other
 * six properties start as null until a subclass sets them.
 */
namespace Monetization.Services.TextProviders.PackForms
{
    using Monetization.Resources;

    public abstract class PackFormsTextProviderBase : IPackFormsTextProvider,
                                                      IPaymentsButtonTextProvider
    {
        public string PayPalButtonText { get; protected set; }
        public string PayWithCardButtonText { get; protected set; }

        public string PurchaseHeader { get; protected set; }

        public string PurchaseBodyTopText { get; protected set; }

        public string PurchaseBodyDescriptionText { get; protected set; }

        public string PurchaseBodyAdditionalDescriptionText { get; protected set; }

        /// <summary>
        /// These initializers run once for each instance at construction, so the defaults are
        /// resolved in the culture in effect at that moment and are not looked up again later.
        /// </summary>
        public string AdditionalDescriptionTextForSubscriptionOffer { get; protected set; } = Monetization.AdditionalDescriptionTextForSubscriptionOffer;

        public string AdditionalDescriptionTextForUnlimitedOffer { get; protected set; } = Monetization.AdditionalDescriptionTextForUnlimitedOffer;

        public string DescriptionTextForMonthSubscriptionOffer { get; protected set; } = Monetization.DescriptionTextForMonthSubscriptionOffer;

        public string DescriptionTextForWeekSubscriptionOffer { get; protected set; } = Monetization.DescriptionTextForWeekSubscriptionOffer;

        public string DescriptionTextForUnlimitedOffer { get; protected set; } = Monetization.DescriptionTextForUnlimitedOffer;
    }
}
