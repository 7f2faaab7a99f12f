/*
 * Checks the pack offer lists that PackOffersFactory and FvdPackOffersFactory build in euros:
 * their products, offer types, prices and crossed-out prices. Several tests turn on build toggles
 * through Configuration or enroll a split-test group through SplitTests, then rebuild the offers.
 * The order of those calls inside a test therefore decides which product set is expected. The mega
 * pack list is produced lazily. A wrong price provider only fails once the sequence is walked, not
 * when the factory is called.
 */
using System;
using System.Linq;
using Monetization.Payments;
using SplitTesting;
using SplitTesting.Tests;
using Toggling;
using Xunit;

namespace Monetization.Tests
{
    public class OfferTests : BuildStateTests
    {
        /// <summary>
        /// xUnit creates a new OfferTests object for each test, so each test gets its own factory.
        /// </summary>
        private readonly PackOffersFactory _factory = new PackOffersFactory(new FixedCurrency(Currency.EUR));

        /// <summary>
        /// Projects the mega pack offers to their products so one assertion can compare the whole
        /// ordered list. It asks the factory again on every call, so the result reflects the
        /// toggles and split tests set so far.
        /// </summary>
        private Products[] MegaPackProducts()
        {
            return _factory.GetMegaPackEverywhereOffers(new CrossedOutPrices()).Select(offer => offer.Product).ToArray();
        }

        [Fact]
        public void MegaPackOffersAreTrialMonthAndUnlimited()
        {
            // The cast gives the assertions access to Offer members such as Type, TotalPrice and
            // CrossedOutPrice.
            var offers = _factory.GetMegaPackEverywhereOffers(new CrossedOutPrices()).Cast<Offer>().ToArray();

            Assert.Equal(new[] { Products.Video_Downloader_MegaPackTrial_OneWeek, Products.Video_Downloader_MegaPackTrial_OneMonth, Products.FMVideoDownloaderMegaPackUnlimited },
                offers.Select(offer => offer.Product).ToArray());
            Assert.Equal(new[] { OfferType.OneWeekTrial, OfferType.OneMonthSubscription, OfferType.OneTime }, offers.Select(offer => offer.Type).ToArray());
            // The default order is week trial, month subscription, lifetime. The week trial
            // charges 1 up front and renews at 9.95, as asserted for the first offer.
            Assert.Equal(new[] { 1m, 19.95m, 99.95m }, offers.Select(offer => offer.TotalPrice).ToArray());
            Assert.Equal(new[] { 14.95m, 29.95m, 199.95m }, offers.Select(offer => offer.CrossedOutPrice).ToArray());
            // Only the first offer is read as a SubscriptionOffer. The cast throws if that offer
            // is of another type.
            Assert.Equal(9.95m, ((SubscriptionOffer)offers[0]).RenewalPrice);
            Assert.All(offers, offer => Assert.Equal(Currency.EUR, offer.Currency));
            Assert.All(offers, offer => Assert.Equal(PackType.MegaPackEverywhere, offer.PackType));
        }

        [Fact]
        public void TrialFor60ProductsGiveWayToFoundling()
        {
            // The enabled group replaces both trial products with their In2Months variants. The
            // lifetime product keeps its place.
            SplitTests.Get<TrialFor60SplitTest>().Add(TrialFor60SplitTest.Groups.Enabled);
            Assert.Equal(new[] { Products.Video_Downloader_MegaPackTrial_OneWeekIn2Months, Products.Video_Downloader_MegaPackTrial_OneMonthIn2Months, Products.FMVideoDownloaderMegaPackUnlimited },
                MegaPackProducts());

            // Turning on the Foundling toggle afterwards restores the regular trials while the
            // split test is still enabled, so the toggle takes precedence.
            Configuration.SetEnabled<FoundlingBuildConfigToggle>(true);
            Assert.Equal(new[] { Products.Video_Downloader_MegaPackTrial_OneWeek, Products.Video_Downloader_MegaPackTrial_OneMonth, Products.FMVideoDownloaderMegaPackUnlimited },
                MegaPackProducts());
        }

        [Fact]
        public void OneYearOfferTakesTheTrialsPlaceUnderGtrAndUnlimInsteadOfTrial()
        {
            // GTR on its own still leaves the week trial first. The first product changes only
            // once the split test below is also enrolled.
            Configuration.SetEnabled<GTR_BuildConfigToggle>(true);
            Assert.Equal(Products.Video_Downloader_MegaPackTrial_OneWeek, MegaPackProducts()[0]);

            SplitTests.Get<UnlimInsteadOfTrialSplitTest>().Add(UnlimInsteadOfTrialSplitTest.Groups.Enabled);
            // First() takes only the leading offer. Under both settings it is the one-year product
            // at 39.95 with 79.95 crossed out. The month trial and the lifetime offer keep their
            // places.
            var offer = (Offer)_factory.GetMegaPackEverywhereOffers(new CrossedOutPrices()).First();

            Assert.Equal(Products.Video_Downloader_MegaPack_OneYear, offer.Product);
            Assert.Equal(39.95m, offer.TotalPrice);
            Assert.Equal(79.95m, offer.CrossedOutPrice);
            Assert.Equal(new[] { Products.Video_Downloader_MegaPack_OneYear, Products.Video_Downloader_MegaPackTrial_OneMonth, Products.FMVideoDownloaderMegaPackUnlimited },
                MegaPackProducts());
        }

        [Fact]
        public void PricesWithoutCrossedOutPricesFailOnEnumeration()
        {
            // Prices is passed where a CrossedOutPrices is needed. The call succeeds, and the
            // InvalidCastException appears only when the first element is enumerated.
            var offers = _factory.GetMegaPackEverywhereOffers(new Prices());

            Assert.Throws<InvalidCastException>(() => offers.First());
        }

        [Fact]
        public void ExitOfferTakesPriceAndDiscountFromItsProviders()
        {
            // Both providers are plain Prices. The result is expected to be a one-time euro offer
            // at 59.95 with a discount amount of 40.
            var offer = (Offer)_factory.GetPackThroughExitOffer(new Prices(), new Prices());

            Assert.Equal(Products.DravotoFreeEditionMegaPackUnlimited, offer.Product);
            Assert.Equal(59.95m, offer.TotalPrice);
            Assert.Equal(40m, offer.DiscountAmount);
            Assert.Equal(OfferType.OneTime, offer.Type);
            Assert.Equal(Currency.EUR, offer.Currency);
        }

        [Fact]
        public void FvdPremiumPackOffersAreMonthSixMonthsAndUnlimited()
        {
            // ToArray enumerates the sequence once, so the three projections below all read the
            // same offer objects.
            var offers = new FvdPackOffersFactory(new FixedCurrency(Currency.EUR)).GetPremiumPackOffers(new Prices()).ToArray();

            Assert.Equal(new[] { Products.FVD_Premium_Pack_Subscription_1_month, Products.FVD_Premium_Pack_Subscription_6_months, Products.FMVideoDownloaderPremiumPackUnlimited },
                offers.Select(offer => offer.Product).ToArray());
            Assert.Equal(new[] { OfferType.OneMonthSubscription, OfferType.SixMonthSubscription, OfferType.OneTime }, offers.Select(offer => offer.Type).ToArray());
            Assert.Equal(new[] { 9.95m, 49.95m, 99.95m }, offers.Select(offer => offer.TotalPrice).ToArray());
            Assert.All(offers, offer => Assert.Equal(Currency.EUR, offer.Currency));
        }
    }
}
