/*
 * Chooses one of five injected shopping cart feature providers from build toggles, split tests and
 * the file count survey detector. Select checks conditions in a fixed order and returns the first
 * match, so earlier checks shadow later ones. When nothing matches, the default provider is
 * returned. The providers are stored as passed in and handed back by reference, so every caller of
 * Select shares the same instances.
 */
using SplitTesting;
using SplitTesting.Tests;
using Monetization.Services.TextProviders.ShoppingCart.FeatureProviders;
using Toggling;
using Common.Services;

namespace Monetization.Services.TextProviders.ShoppingCart.FeatureListSelectors
{
    public class AllFeaturesShoppingCartFeatureListSelector : IShoppingCartFeatureListSelector
    {
        private readonly IFileCountSurveyDetector _fileCountSurveyDetector;
        private readonly IShoppingCartFeatureProvider _foundlingFeatureProvider;
        private readonly IShoppingCartFeatureProvider _noAudioGtrFeatureProvider;
        private readonly IShoppingCartFeatureProvider _fileCountSurveyFeatureProvider;
        private readonly IShoppingCartFeatureProvider _noDownloadBuildFeatureProvider;
        private readonly IShoppingCartFeatureProvider _defaultFeatureProvider;

        /// <summary>
        /// All five provider parameters share one interface type. They must therefore be passed in
        /// exactly this positional order: swapping two of them still compiles, but Select then
        /// returns the wrong list.
        /// </summary>
        public AllFeaturesShoppingCartFeatureListSelector(IFileCountSurveyDetector fileCountSurveyDetector, IShoppingCartFeatureProvider foundlingFeatureProvider, IShoppingCartFeatureProvider noAudioGtrFeatureProvider, IShoppingCartFeatureProvider fileCountSurveyFeatureProvider, IShoppingCartFeatureProvider noDownloadBuildFeatureProvider, IShoppingCartFeatureProvider defaultFeatureProvider)
        {
            _fileCountSurveyDetector = fileCountSurveyDetector;
            _foundlingFeatureProvider = foundlingFeatureProvider;
            _noAudioGtrFeatureProvider = noAudioGtrFeatureProvider;
            _fileCountSurveyFeatureProvider = fileCountSurveyFeatureProvider;
            _noDownloadBuildFeatureProvider = noDownloadBuildFeatureProvider;
            _defaultFeatureProvider = defaultFeatureProvider;
        }

        public IShoppingCartFeatureProvider Select()
        {
            // A Foundling build never reaches the GTR, no-download or main survey checks below. It
            // always gets either the survey provider or the Foundling provider.
            if (Configuration.IsEnabled<FoundlingBuildConfigToggle>())
            {
                // && short-circuits, so the detector is asked only when FileCountSurveySplitTest
                // reports the Enabled group.
                if (SplitTests.Get<FileCountSurveySplitTest>().AddedAndRolledWith(FileCountSurveySplitTest.Groups.Enabled) && _fileCountSurveyDetector.IsMultipleFilesSurveyDetect())
                {
                    return _fileCountSurveyFeatureProvider;
                }
                return _foundlingFeatureProvider;
            }

            // Reached only with the Foundling toggle off. Example: GTR toggle on and
            // GtrNoAudioSplitTest Enabled returns the no-audio provider, even if the no-download
            // toggle is also on.
            if (Configuration.IsEnabled<GTR_BuildConfigToggle>() && SplitTests.Get<GtrNoAudioSplitTest>().AddedAndRolledWith(GtrNoAudioSplitTest.Groups.Enabled))
            {
                return _noAudioGtrFeatureProvider;
            }

            if (!Configuration.IsEnabled<FoundlingBuildConfigToggle>() && Configuration.IsEnabled<NoDownloadBuildConfigToggle>())
            {
                return _noDownloadBuildFeatureProvider;
            }

            // Checks FileCountSurveyMainSplitTest, not the test used for Foundling builds. It is
            // reached only after the GTR no-audio and no-download cases have been ruled out.
            if (SplitTests.Get<FileCountSurveyMainSplitTest>().AddedAndRolledWith(FileCountSurveyMainSplitTest.Groups.Enabled) && _fileCountSurveyDetector.IsMultipleFilesSurveyDetect())
            {
                return _fileCountSurveyFeatureProvider;
            }

            return _defaultFeatureProvider;
        }
    }
}
