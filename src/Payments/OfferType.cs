/*
 * Offer kinds: a one-time purchase, a one-week trial, or a subscription of one of three lengths.
 */
namespace Monetization.Payments
{
    public enum OfferType
    {
        OneTime,
        OneWeekTrial,
        OneMonthSubscription,
        SixMonthSubscription,
        OneYearSubscription
    }
}
