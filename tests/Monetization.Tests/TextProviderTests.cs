/*
 * Checks the strings that text providers return against the Texts resources. This covers purchase
 * form headers and buttons, the trial form's overrides of the base defaults, and the king level
 * features. It also covers the pack-installed dialogs with %PackName% filled in and the mega pack
 * feature lists. The feature list providers depend on the Detector passed in and on the current
 * toggles and split tests, so the tests build new providers after each state change. IsSurveyList
 * samples the Dvd and Mp3 providers together and requires both to agree on whether the survey list
 * is shown.
 */
using System.Linq;
using Common;
using Monetization.Services.TextProviders.KingLevel;
using Monetization.Services.TextProviders.PackFeatures;
using Monetization.Services.TextProviders.PackForms;
using Monetization.Services.TextProviders.PackInstalled;
using SplitTesting;
using SplitTesting.Tests;
using Toggling;
using Xunit;
using Texts = Monetization.Resources.Monetization;

namespace Monetization.Tests
{
    public class TextProviderTests : BuildStateTests
    {
        private readonly Detector _detector = new Detector();

        [Fact]
        public void PackFormsHaveTheirOwnHeadersAndCardButtons()
        {
            // Six forms in a fixed order. Each expected array below lines up with them index by
            // index.
            var forms = new PackFormsTextProviderBase[]
            {
                new ConversionPremiumPackFormsTextProvider(), new FvdRemoveBrandingPackFormsTextProvider(), new InfinitePackFormsTextProvider(),
                new MegaPackEverywhereNewDesignFormsTextProvider(), new MegaPackEverywhereTrialFormsTextProvider(), new PremiumPackFormsTextProvider()
            };

            // The remove-branding form and the premium pack form share the full premium pack
            // header.
            Assert.Equal(new[] { Texts.FVDInstallDravotoVideoDownloaderPremiumPack, Texts.FVDInstallDravotoVideoDownloaderPremiumPackFull, Texts.FACInfinitePackPurchaseHeader,
                Texts.FVCMegaPackPurchaseHeader, Texts.MegaPackBuyTitle, Texts.FVDInstallDravotoVideoDownloaderPremiumPackFull }, forms.Select(form => form.PurchaseHeader));
            Assert.Equal(new[] { Texts.FVDConvertToMp3AndAvi, Texts.FVDRemoveBranding, Texts.FACInfinitePackPurchaseBodyTop,
                Texts.FVCUpgradeToKingLevel, Texts.FVCUpgradeToKingLevel, Texts.FVDUpgradeToKingLevel }, forms.Select(form => form.PurchaseBodyTopText));
            // Only the conversion premium pack form and the infinite pack form show the
            // pay-with-card text. The other four show the buy button text.
            Assert.Equal(new[] { Texts.PayWithCardButtonText, Texts.BuyButtonText, Texts.PayWithCardButtonText,
                Texts.BuyButtonText, Texts.BuyButtonText, Texts.BuyButtonText }, forms.Select(form => form.PayWithCardButtonText));
            Assert.All(forms, form => Assert.Equal(Texts.PayPalButtonText, form.PayPalButtonText));
        }

        [Fact]
        public void TrialFormOverridesTheBaseDefaults()
        {
            // The premium form returns the base default texts. The trial form replaces the month,
            // week and unlimited descriptions with mega pack subtitles and sets the additional
            // description to null.
            var premium = new PremiumPackFormsTextProvider();
            var trial = new MegaPackEverywhereTrialFormsTextProvider();

            Assert.Equal(Texts.DescriptionTextForMonthSubscriptionOffer, premium.DescriptionTextForMonthSubscriptionOffer);
            Assert.Equal(Texts.DescriptionTextForWeekSubscriptionOffer, premium.DescriptionTextForWeekSubscriptionOffer);
            Assert.Equal(Texts.DescriptionTextForUnlimitedOffer, premium.DescriptionTextForUnlimitedOffer);
            Assert.Equal(Texts.ChooseSubscriptionPlanTextSecondRow, premium.PurchaseBodyAdditionalDescriptionText);
            Assert.Equal(Texts.MegaPackOfferSubtitleSubscription, trial.DescriptionTextForMonthSubscriptionOffer);
            Assert.Equal(Texts.MegaPackOfferSubtitleTrial, trial.DescriptionTextForWeekSubscriptionOffer);
            Assert.Equal(Texts.MegaPackOfferSubtitleLifetime, trial.DescriptionTextForUnlimitedOffer);
            Assert.Equal(Texts.MegaPackLifetimePurchaseHeader, trial.PurchaseBodyDescriptionText);
            Assert.Null(trial.PurchaseBodyAdditionalDescriptionText);
            Assert.Equal(Texts.AdditionalDescriptionTextForSubscriptionOffer, trial.AdditionalDescriptionTextForSubscriptionOffer);
        }

        [Fact]
        public void NewDesignFormFillsTheSavingWith80()
        {
            // The description is the first-row plan text formatted with 80 as its argument, and
            // the result must contain 80.
            var description = new MegaPackEverywhereNewDesignFormsTextProvider().PurchaseBodyDescriptionText;

            Assert.Equal(string.Format(Texts.FsAdvancedSubscriptionChoosePlanTextFirstRow, 80), description);
            Assert.Contains("80", description);
        }

        [Fact]
        public void KingLevelFormListsFourFeaturesInOrder()
        {
            var form = new KingLevelFormsTextProvider();

            Assert.Equal(Texts.KingPackHeader, form.KingPackHeader);
            // Exactly four features, compared in order.
            Assert.Equal(new[] { Texts.FvdKingPackFeature1, Texts.FvdKingPackFeature2, Texts.FvdKingPackFeature3, Texts.FvdKingPackFeature4 }, form.KingPackFeatures);
        }

        [Fact]
        public void PackInstalledDialogsNameThePackAndTheirButton()
        {
            // Pro replaces every %PackName% in the title and the text, and no placeholder may
            // remain in either.
            var installed = new PackInstalledTextProvider("Pro");
            var superSale = new SuperSalePackInstalledTextProvider();
            var web = new WebPackInstalledTextProvider();

            Assert.Equal(Texts.PackInstalledWindowTitle.Replace("%PackName%", "Pro"), installed.PackInstalledWindowTitle);
            Assert.Equal(Texts.PackInstalledWindowText.Replace("%PackName%", "Pro"), installed.PackInstalledWindowText);
            Assert.DoesNotContain("%PackName%", installed.PackInstalledWindowTitle + installed.PackInstalledWindowText);
            Assert.Equal(DravotoCommon.OK, installed.PackInstalledButtonText);
            Assert.Equal(Texts.MsgSuperSalePackActivatedTitle, superSale.PackInstalledWindowTitle);
            Assert.Equal(DravotoCommon.OK, superSale.PackInstalledButtonText);
            Assert.Equal(Texts.FVCWebPackInstalled, web.PackInstalledWindowTitle);
            Assert.Equal(DravotoCommon.MegaPackInstalledSuccessButton, web.PackInstalledButtonText);
        }

        [Fact]
        public void PackFeatureListsLeadWithTheirOwnHighlights()
        {
            // The order matches the expected first features and highlight counts: Dvd has 4
            // highlighted features, Mp3 and Foundling 3 each.
            IPackFeaturesTextProvider[] providers =
            {
                new MegaPackEverywhereDvdOfferFeaturesTextProvider(_detector), new MegaPackEverywhereMp3OfferFeaturesTextProvider(_detector),
                new MegaPackEverywhereFoundlingFeaturesTextProvider()
            };

            Assert.Equal(new[] { Texts.FVCMegaPackFeatureNewDesign2, Texts.FVCMegaPackFeatureNewDesign12, Texts.FoundlingMegaPackFeatureNewDesign7 },
                providers.Select(provider => provider.PackFeatures[0].FeatureText));
            Assert.Equal(new[] { 4, 3, 3 }, providers.Select(provider => provider.PackFeatures.Count(feature => feature.IsHighlighted)));
            Assert.All(providers, provider => Assert.Equal(Texts.FVCMegaPackNewDesignExtraFeaturesTitle, provider.ExtraFeaturesTitle));
        }

        [Fact]
        public void DvdFeaturesSwapInAudioUnderGtrNoAudio()
        {
            // GTR with the no-audio group moves the convert-with-audio feature to the top,
            // highlighted, followed by feature 15.
            Configuration.SetEnabled<GTR_BuildConfigToggle>(true);
            SplitTests.Get<GtrNoAudioSplitTest>().Add(GtrNoAudioSplitTest.Groups.Enabled);

            var features = new MegaPackEverywhereDvdOfferFeaturesTextProvider(_detector).PackFeatures;

            Assert.Equal(Texts.FVCMegaPackConvertWithAudioFeature, features[0].FeatureText);
            Assert.True(features[0].IsHighlighted);
            Assert.Equal(Texts.FVCMegaPackFeatureNewDesign15, features[1].FeatureText);
        }

        [Fact]
        public void SurveyListReplacesTheFeaturesOnlyWhenTheDetectorSeesMultipleFiles()
        {
            // The survey group plus multiple files alone gives false. Adding Foundling shows the
            // survey list, and swapping Foundling for the main survey group shows it too. Clearing
            // MultipleFiles hides it again.
            SplitTests.Get<FileCountSurveySplitTest>().Add(FileCountSurveySplitTest.Groups.Enabled);
            _detector.MultipleFiles = true;
            Assert.False(IsSurveyList());

            Configuration.SetEnabled<FoundlingBuildConfigToggle>(true);
            Assert.True(IsSurveyList());

            Configuration.SetEnabled<FoundlingBuildConfigToggle>(false);
            SplitTests.Get<FileCountSurveyMainSplitTest>().Add(FileCountSurveyMainSplitTest.Groups.Enabled);
            Assert.True(IsSurveyList());

            _detector.MultipleFiles = false;
            Assert.False(IsSurveyList());
        }

        /// <summary>
        /// Recognizes the survey list by its first feature and a length of exactly nine. It asserts
        /// that the Mp3 provider agrees with the Dvd provider before returning.
        /// </summary>
        private bool IsSurveyList()
        {
            var dvd = new MegaPackEverywhereDvdOfferFeaturesTextProvider(_detector).PackFeatures;
            var mp3 = new MegaPackEverywhereMp3OfferFeaturesTextProvider(_detector).PackFeatures;
            var isSurveyList = dvd[0].FeatureText == Texts.FVCMegaPackFeatureNewDesign0 && dvd.Count == 9;
            Assert.Equal(isSurveyList, mp3[0].FeatureText == Texts.FVCMegaPackFeatureNewDesign0 && mp3.Count == 9);
            return isSurveyList;
        }
    }
}
