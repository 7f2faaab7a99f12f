/*
 * Produces the three premium-pack offers for the video downloader in a fixed order: one-month
 * subscription, six-month subscription, then a one-time unlimited purchase. Each is priced by the
 * given provider, and all use the currency read once at construction.
 */
using System.Collections.Generic;
using Monetization.Payments.PriceProvidersInterfaces;

namespace Monetization.Payments
{
    public class FvdPackOffersFactory : IFvdPackOffersFactory
    {
        private readonly Currency _currency;

        public FvdPackOffersFactory(IOfferCurrencyProvider offerCurrencyProvider)
        {
            _currency = offerCurrencyProvider.GetCurrency();
        }

        /// <summary>
        /// This is an iterator, so the price getters run lazily as the sequence is enumerated, and
        /// again on each new enumeration.
        /// </summary>
        public IEnumerable<IOffer> GetPremiumPackOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            yield return new SubscriptionOffer(subscriptionPricesProvider.GetShortPeriodPrice(), Products.FVD_Premium_Pack_Subscription_1_month, PackType.DefaultPremiumPack, OfferType.OneMonthSubscription, _currency);
            yield return new SubscriptionOffer(subscriptionPricesProvider.GetLongPeriodPrice(), Products.FVD_Premium_Pack_Subscription_6_months, PackType.DefaultPremiumPack, OfferType.SixMonthSubscription, _currency);
            yield return new Offer(subscriptionPricesProvider.GetUnlimitedPeriodPrice(), Products.FMVideoDownloaderPremiumPackUnlimited, PackType.DefaultPremiumPack, OfferType.OneTime, _currency);
        }
    }
}
