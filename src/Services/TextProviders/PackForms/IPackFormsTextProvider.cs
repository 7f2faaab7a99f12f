/*
 * Texts for a pack purchase form: a header, top text, and description plus additional-description
 * texts. It also holds description texts for month subscriptions, week subscriptions and unlimited
 * offers, and additional texts for subscription and unlimited offers.
 */
namespace Monetization.Services.TextProviders.PackForms
{
    public interface IPackFormsTextProvider
    {
        string PurchaseHeader { get; }

        string PurchaseBodyTopText { get; }

        string PurchaseBodyDescriptionText { get; }

        string PurchaseBodyAdditionalDescriptionText { get; }

        string AdditionalDescriptionTextForSubscriptionOffer { get; }

        string AdditionalDescriptionTextForUnlimitedOffer { get; }

        string DescriptionTextForMonthSubscriptionOffer { get; }

        string DescriptionTextForWeekSubscriptionOffer { get; }

        string DescriptionTextForUnlimitedOffer { get; }
    }
}
