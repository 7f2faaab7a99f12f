/*
 * Builds the mega-pack offer sequence and a separate exit offer for the video downloader, with the
 * currency read once in the constructor and shared by every offer. Which products are offered
 * depends on build-config toggles and split-test groups checked on each call. The main sequence
 * always ends with the one-month subscription and the unlimited one-time offer; its first item is
 * either the one-week trial or a one-year offer.
 */
using System.Collections.Generic;
using Monetization.Payments.PriceProvidersInterfaces;
using SplitTesting;
using SplitTesting.Tests;
using Toggling;

namespace Monetization.Payments
{
    public class PackOffersFactory : IPackOffersFactory
    {
        private readonly Currency _currency;

        public PackOffersFactory(IOfferCurrencyProvider offerCurrencyProvider)
        {
            _currency = offerCurrencyProvider.GetCurrency();
        }

        public IEnumerable<IOffer> GetMegaPackEverywhereOffers(ISubscriptionPricesProvider subscriptionPricesProvider)
        {
            // The caller's provider must also implement ICrossedOutSubscriptionPricesProvider, or
            // this cast throws InvalidCastException. Because iterator bodies run lazily, that
            // happens when enumeration starts, not when the method is called.
            var crossedOutPricesProvider = (ICrossedOutSubscriptionPricesProvider)subscriptionPricesProvider;
            
            var packUnlimitedProduct = GetMegaPackUnlimited();
            var packTrialProduct = GetMegaPackTrial();
            var packOneMonthProduct = GetMegaPackOneMonth();

            // Every offer gets a crossed-out price next to the charged one. The two subscription
            // offers also take a further price: the regular short-period price for the trial and 0
            // for the one-month offer.
            var packUnlimitedOffer = new Offer(subscriptionPricesProvider.GetUnlimitedPeriodPrice(), packUnlimitedProduct, PackType.MegaPackEverywhere, OfferType.OneTime, _currency, null,
                crossedOutPricesProvider.GetCrossedOutUnlimitedPeriodPrice());
            var packTrialOffer = new SubscriptionOffer(subscriptionPricesProvider.GetInitialShortPeriodPrice(), packTrialProduct, PackType.MegaPackEverywhere, OfferType.OneWeekTrial, _currency, null,
                crossedOutPricesProvider.GetCrossedOutShortPeriodPrice(), subscriptionPricesProvider.GetShortPeriodPrice());
            var packSubscriptionOfferMonthSubscription = new SubscriptionOffer(subscriptionPricesProvider.GetInitialLongPeriodPrice(), packOneMonthProduct, PackType.MegaPackEverywhere, OfferType.OneMonthSubscription, _currency, null,
                crossedOutPricesProvider.GetCrossedOutLongPeriodPrice(), 0);

            // The one-year offer replaces the trial only when the build toggle is on and the split
            // test is added and rolled into its Enabled group. Otherwise the trial comes first.
            if (Configuration.IsEnabled<GTR_BuildConfigToggle>() && SplitTests.Get<UnlimInsteadOfTrialSplitTest>().AddedAndRolledWith(UnlimInsteadOfTrialSplitTest.Groups.Enabled))
            {
                var packOneYearOffer = new Offer(subscriptionPricesProvider.GetOneYearExperimentalPrice(), Products.Video_Downloader_MegaPack_OneYear,
                    PackType.MegaPackEverywhere, OfferType.OneWeekTrial, _currency, null,
                    crossedOutPricesProvider.GetOneYearCrossedOutExperimentalPrice());
                
                yield return packOneYearOffer;
                yield return packSubscriptionOfferMonthSubscription;
                yield return packUnlimitedOffer;
            }
            else
            {
                yield return packTrialOffer;
                yield return packSubscriptionOfferMonthSubscription;
                yield return packUnlimitedOffer;
            }
        }

        private static Products GetMegaPackOneMonth()
        {
            Products packOneMonthProduct;

            // The build toggle is checked before the split test, so in that build the standard
            // one-month product is chosen even for users in the split test's Enabled group.
            if (Configuration.IsEnabled<FoundlingBuildConfigToggle>())
            {
                packOneMonthProduct = Products.Video_Downloader_MegaPackTrial_OneMonth;
            }
            else if (SplitTests.Get<TrialFor60SplitTest>().AddedAndRolledWith(TrialFor60SplitTest.Groups.Enabled))
            {
                packOneMonthProduct = Products.Video_Downloader_MegaPackTrial_OneMonthIn2Months;
            }
            else
            {
                packOneMonthProduct = Products.Video_Downloader_MegaPackTrial_OneMonth;
            }

            return packOneMonthProduct;
        }

        private static Products GetMegaPackTrial()
        {
            Products packTrialProduct;

            // This follows the same precedence as the one-month choice: the toggle wins, then the
            // split test selects the in-2-months trial variant, and otherwise the standard
            // one-week trial is used.
            if (Configuration.IsEnabled<FoundlingBuildConfigToggle>())
            {
                packTrialProduct = Products.Video_Downloader_MegaPackTrial_OneWeek;
            }
            else if (SplitTests.Get<TrialFor60SplitTest>().AddedAndRolledWith(TrialFor60SplitTest.Groups.Enabled))
            {
                packTrialProduct = Products.Video_Downloader_MegaPackTrial_OneWeekIn2Months;
            }
            else
            {
                packTrialProduct = Products.Video_Downloader_MegaPackTrial_OneWeek;
            }

            return packTrialProduct;
        }

        private static Products GetMegaPackUnlimited()
        {
            return Products.FMVideoDownloaderMegaPackUnlimited;
        }

        private static Products GetMegaPackExitOffer()
        {
            return Products.DravotoFreeEditionMegaPackUnlimited;
        }

        /// <summary>
        /// The exit offer is a one-time mega-pack sale of its own product. It is priced by the
        /// given unlimited-price provider, with a crossed-out price of 0 and a discount taken from
        /// the discount provider.
        /// </summary>
        public IOffer GetPackThroughExitOffer(IUnlimitedPriceProvider exitOfferPriceProvider, IDiscountAmountProvider exitOfferDiscountAmountProvider)
        {
            return new Offer(exitOfferPriceProvider.GetUnlimitedPrice(), GetMegaPackExitOffer(), PackType.MegaPackEverywhere, OfferType.OneTime, _currency, null, 0, null, exitOfferDiscountAmountProvider.GetDiscountAmount());
        }
    }
}
