/*
 * Inspects the data block that a shopping-cart checkout link carries.
 * ShoppingCartAdditionalDataProvider combines the port, the settings, two feature-list selectors
 * and the TunnelMap into an object, which the tests serialize with JObject and read by property
 * name. CartTexts wires a week-trial selector and an all-features selector, each over five feature
 * providers in the same slot order, and AssertSelected checks which slot both picked. Tests change
 * toggles, split tests, the detector's MultipleFiles flag, the tunnel or the culture before
 * building data. CartTexts and DataProvider create new objects on every call, so each call sees
 * the current state. Offers come from the mega pack factory priced in US dollars.
 */
using System;
using System.Globalization;
using System.Linq;
using Common;
using Monetization.Payments;
using Monetization.Payments.DefaultPaymentUriProviders;
using Monetization.Services.TextProviders.InApp;
using Monetization.Services.TextProviders.ShoppingCart;
using Monetization.Services.TextProviders.ShoppingCart.FeatureListSelectors;
using Monetization.Services.TextProviders.ShoppingCart.FeatureProviders;
using Newtonsoft.Json.Linq;
using SplitTesting;
using SplitTesting.Tests;
using Toggling;
using Xunit;
using Texts = Monetization.Resources.Monetization;

namespace Monetization.Tests
{
    public class ShoppingCartTests : BuildStateTests
    {
        private readonly Detector _detector = new Detector();
        private readonly TunnelMap _tunnel = new TunnelMap();
        /// <summary>
        /// Culture de-DE shows up as Language de in the data. Changing it to a culture that cannot
        /// be resolved makes DataProvider throw.
        /// </summary>
        private readonly ApplicationSettings _settings = new ApplicationSettings { Culture = "de-DE", TargetedVersion = "4.2", CurrentApplication = DravotoApplication.VideoDownloader };

        /// <summary>
        /// Slot order: 0 Foundling, 1 GTR no-audio, 2 file-count survey, 3 no-download build, 4
        /// default. The assertions refer to providers by these indexes.
        /// </summary>
        private readonly IShoppingCartFeatureProvider[] _trialProviders =
        {
            new ShoppingCartOneWeekTrialFoundlingFeatureProvider(), new ShoppingCartOneWeekTrialNoAudioGtrFeatureProvider(),
            new ShoppingCartOneWeekTrialFileCountSurveyFeatureProvider(), new ShoppingCartOneWeekTrialNoDownloadBuildFeatureProvider(),
            new ShoppingCartOneWeekTrialDefaultFeatureProvider()
        };

        /// <summary>
        /// Uses the same five-slot order as the trial providers, so one index selects the matching
        /// entry in both arrays.
        /// </summary>
        private readonly IShoppingCartFeatureProvider[] _allProviders =
        {
            new ShoppingCartAllFeatureFoundlingFeatureProvider(), new ShoppingCartAllFeatureNoAudioGtrFeatureProvider(),
            new ShoppingCartAllFeatureFileCountSurveyFeatureProvider(), new ShoppingCartAllFeatureNoDownloadBuildFeatureProvider(),
            new ShoppingCartAllFeatureDefaultFeatureProvider()
        };

        /// <summary>
        /// Builds fresh selectors each time. Tests call it again after every state change instead
        /// of keeping one.
        /// </summary>
        private ShoppingCartTextProviderFactory CartTexts()
        {
            return new ShoppingCartTextProviderFactory(
                new OneWeekTrialShoppingCartFeatureListSelector(_detector, _trialProviders[0], _trialProviders[1], _trialProviders[2], _trialProviders[3], _trialProviders[4]),
                new AllFeaturesShoppingCartFeatureListSelector(_detector, _allProviders[0], _allProviders[1], _allProviders[2], _allProviders[3], _allProviders[4]));
        }

        private ShoppingCartAdditionalDataProvider DataProvider()
        {
            // 8080 is the local server port. It comes back as LocalServerPort in the data.
            return new ShoppingCartAdditionalDataProvider(8080, _settings, CartTexts(), new InAppPaymentTextProviderFactory(), _tunnel);
        }

        private JObject Data(IOffer offer)
        {
            // Wraps the offer with the inherited Session and serializes the result so tests can
            // index it by property name.
            return JObject.FromObject(DataProvider().Provide(new PaymentInfo(offer, Session)));
        }

        private static IOffer[] MegaPackOffers()
        {
            // USD pricing makes the week trial's renewal text read USD 9.95. Index 0 is the first
            // offer and index 2 the lifetime offer.
            return new PackOffersFactory(new FixedCurrency(Currency.USD)).GetMegaPackEverywhereOffers(new CrossedOutPrices()).ToArray();
        }

        [Fact]
        public void CartLinkCarriesTheDataOfItsOffer()
        {
            // Each link starts with the fixed base URI and the product's canonical id. The
            // serialized data travels in a data query parameter.
            var generator = new ShoppingCartLinkGenerator("DE", null, new DefaultUriProvider(new Uri("https://cart.example/buy")), DataProvider());

            foreach (var offer in MegaPackOffers())
            {
                var link = generator.GenerateLinkFor(new PaymentInfo(offer, Session));

                Assert.StartsWith("https://cart.example/buy?product=" + OfferNameToCanonicalProductIdMapping.GetCanonicalProductId(offer.Product), link);
                // The data parameter is decoded by QueryValue and parsed back to JSON, so its
                // content has to survive a trip through the query string.
                var data = JObject.Parse(PaymentLinkTests.QueryValue(link, "data"));
                Assert.Equal(offer.Type.ToString(), (string)data["OfferType"]);
                // Every mega pack offer gets the mega pack buy title, whatever its offer type.
                Assert.Equal(Texts.MegaPackBuyTitle, (string)data["Strings"]["InAppTitle"]);
            }
        }

        [Fact]
        public void TrialDataFillsPriceAndRenewalDate()
        {
            var data = Data(MegaPackOffers()[0]);

            Assert.Equal(8080, (int)data["LocalServerPort"]);
            Assert.Equal("de", (string)data["Language"]);
            Assert.Equal("4.2", (string)data["AppVersion"]);
            Assert.Equal("VideoDownloader", (string)data["AppName"]);
            Assert.Equal("OneWeekTrial", (string)data["OfferType"]);
            var strings = data["Strings"];
            // With no toggles set, a week trial uses the default trial provider in slot 4.
            Assert.Equal(_trialProviders[4].ProductFeatures, strings["ProductFeatures"].ToObject<string[]>());
            Assert.Equal(Texts.InappCheckoutCancelTrialDescription, (string)strings["CancelSectionDescription"]);
            // %price% is filled with the currency and renewal price, USD 9.95. %date% is filled
            // with today plus seven days in the short date format of the current UI culture.
            Assert.Equal(Texts.InappCheckoutFinishChargeDescription.Replace("%price%", "USD 9.95")
                    .Replace("%date%", DateTime.Now.AddDays(7).ToString("d", CultureInfo.CurrentUICulture)),
                (string)strings["FinishChargeSectionDescription"]);
            // The indexer returns null only for a missing property, so the trial layout must leave
            // the all-features title out entirely.
            Assert.Null(strings["AllFeaturesSectionTitle"]);
        }

        [Fact]
        public void OtherOfferTypesGetTheAllFeaturesLayout()
        {
            foreach (var type in new[] { OfferType.OneTime, OfferType.OneMonthSubscription, OfferType.SixMonthSubscription, OfferType.OneYearSubscription })
            {
                // Builds a 9 EUR premium pack offer directly so that each non-trial type, one-time
                // included, is checked against the all-features layout.
                var strings = Data(new Offer(9m, Products.FvdPremiumPack1Year, PackType.DefaultPremiumPack, type, Currency.EUR))["Strings"];

                Assert.Equal(Texts.FVDInstallDravotoVideoDownloaderPremiumPack, (string)strings["InAppTitle"]);
                Assert.Equal(_allProviders[4].ProductFeatures, strings["ProductFeatures"].ToObject<string[]>());
                Assert.Equal(Texts.InappCheckoutAllProductFeaturesTitle, (string)strings["AllFeaturesSectionTitle"]);
                Assert.Null(strings["FinishChargeSectionDescription"]);
            }
        }

        [Fact]
        public void OneYearExperimentalOfferGetsTrialFeaturesUnderAllFeaturesTitles()
        {
            Configuration.SetEnabled<GTR_BuildConfigToggle>(true);
            // GTR plus the enabled group turns the first mega pack offer into the one-year
            // product.
            SplitTests.Get<UnlimInsteadOfTrialSplitTest>().Add(UnlimInsteadOfTrialSplitTest.Groups.Enabled);

            var offer = MegaPackOffers()[0];
            var strings = Data(offer)["Strings"];

            Assert.Equal(Products.Video_Downloader_MegaPack_OneYear, offer.Product);
            // This one-year offer mixes layouts: it has the trial feature list, the all-features
            // section title, and no finish-charge text.
            Assert.Equal(_trialProviders[4].ProductFeatures, strings["ProductFeatures"].ToObject<string[]>());
            Assert.Equal(Texts.InappCheckoutAllProductFeaturesTitle, (string)strings["AllFeaturesSectionTitle"]);
            Assert.Null(strings["FinishChargeSectionDescription"]);
        }

        [Fact]
        public void TunnelPicksTheFeatureListUnlessFoundling()
        {
            var trial = MegaPackOffers()[0];
            var unlimited = MegaPackOffers()[2];
            // Each tunnel value selects the matching Dvd, Mp3 or Url list from the default
            // providers, for both the trial offer and the lifetime offer.
            _tunnel.Tunnel = OfferwallTunnel.Dvd;
            Assert.Equal(_trialProviders[4].DvdProductFeatures, Data(trial)["Strings"]["ProductFeatures"].ToObject<string[]>());
            Assert.Equal(_allProviders[4].DvdProductFeatures, Data(unlimited)["Strings"]["ProductFeatures"].ToObject<string[]>());
            _tunnel.Tunnel = OfferwallTunnel.Mp3;
            Assert.Equal(_trialProviders[4].Mp3ProductFeatures, Data(trial)["Strings"]["ProductFeatures"].ToObject<string[]>());
            Assert.Equal(_allProviders[4].Mp3ProductFeatures, Data(unlimited)["Strings"]["ProductFeatures"].ToObject<string[]>());
            _tunnel.Tunnel = OfferwallTunnel.ConvertUrl;
            Assert.Equal(_trialProviders[4].UrlProductFeatures, Data(trial)["Strings"]["ProductFeatures"].ToObject<string[]>());
            Assert.Equal(_allProviders[4].UrlProductFeatures, Data(unlimited)["Strings"]["ProductFeatures"].ToObject<string[]>());

            // With Foundling on, the app name becomes Foundling and the Foundling provider's plain
            // list is used, even though the tunnel is still ConvertUrl.
            Configuration.SetEnabled<FoundlingBuildConfigToggle>(true);
            var data = Data(unlimited);

            Assert.Equal("Foundling", (string)data["AppName"]);
            Assert.Equal(_allProviders[0].ProductFeatures, data["Strings"]["ProductFeatures"].ToObject<string[]>());
        }

        [Fact]
        public void UnknownCultureFailsConstruction()
        {
            // ThrowsAny accepts ArgumentException or any type derived from it.
            _settings.Culture = "no-such-culture";

            Assert.ThrowsAny<ArgumentException>(() => DataProvider());
        }

        [Fact]
        public void FinalStateDataCarriesPortLanguageAndApplication()
        {
            // A null port serializes as a JSON null LocalServerPort rather than a missing
            // property. Provide is called with null here.
            var data = JObject.FromObject(new ShoppingCartFinalStateDataProvider(null, _settings).Provide(null));

            Assert.Equal(JTokenType.Null, data["LocalServerPort"].Type);
            Assert.Equal("de", (string)data["Language"]);
            Assert.Equal("VideoDownloader", (string)data["AppName"]);
        }

        [Fact]
        public void FeatureListsFollowFoundlingThenGtrThenNoDownloadThenSurveyThenDefault()
        {
            // With multiple files and the survey group enrolled, the survey list (slot 2) wins
            // even over Foundling.
            _detector.MultipleFiles = true;
            SplitTests.Get<FileCountSurveySplitTest>().Add(FileCountSurveySplitTest.Groups.Enabled);
            Configuration.SetEnabled<FoundlingBuildConfigToggle>(true);
            AssertSelected(2);

            // Once MultipleFiles is false the survey list drops out, and Foundling (slot 0) ranks
            // first among the remaining switches.
            _detector.MultipleFiles = false;
            Configuration.SetEnabled<GTR_BuildConfigToggle>(true);
            SplitTests.Get<GtrNoAudioSplitTest>().Add(GtrNoAudioSplitTest.Groups.Enabled);
            Configuration.SetEnabled<NoDownloadBuildConfigToggle>(true);
            SplitTests.Get<FileCountSurveyMainSplitTest>().Add(FileCountSurveyMainSplitTest.Groups.Enabled);
            AssertSelected(0);

            // GTR with the no-audio group comes next (slot 1).
            Configuration.SetEnabled<FoundlingBuildConfigToggle>(false);
            AssertSelected(1);

            // Then comes the no-download build (slot 3).
            Configuration.SetEnabled<GTR_BuildConfigToggle>(false);
            AssertSelected(3);

            // The default list (slot 4) is used although the main survey group is enrolled,
            // because MultipleFiles is false.
            Configuration.SetEnabled<NoDownloadBuildConfigToggle>(false);
            AssertSelected(4);

            // Turning MultipleFiles back on, with both survey groups still enrolled, brings the
            // survey list (slot 2) back.
            _detector.MultipleFiles = true;
            AssertSelected(2);
        }

        /// <summary>
        /// Assert.Same needs the exact array instance from the chosen provider, not an equal copy,
        /// so this checks which slot each selector picked.
        /// </summary>
        private void AssertSelected(int provider)
        {
            Assert.Same(_trialProviders[provider].ProductFeatures, CartTexts().OneWeekTrial.ProductFeatures);
            Assert.Same(_allProviders[provider].ProductFeatures, CartTexts().AllFeatures.ProductFeatures);
        }
    }
}
