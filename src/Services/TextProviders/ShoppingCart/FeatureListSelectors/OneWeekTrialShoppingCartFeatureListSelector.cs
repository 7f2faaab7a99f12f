/*
 * Chooses which one-week trial shopping cart feature provider applies. It uses the same toggle and
 * split test order as the all-features selector. Select returns the first provider whose condition
 * holds, falling back to the default provider. Because checks run top to bottom, a Foundling build
 * or a GTR no-audio build never reaches the no-download or main survey checks. The injected
 * instances are returned as-is, so callers share them.
 */
using SplitTesting;
using SplitTesting.Tests;
using Monetization.Services.TextProviders.ShoppingCart.FeatureProviders;
using Toggling;
using Common.Services;

namespace Monetization.Services.TextProviders.ShoppingCart.FeatureListSelectors
{
    public class OneWeekTrialShoppingCartFeatureListSelector : IShoppingCartFeatureListSelector
    {
        private readonly IFileCountSurveyDetector _fileCountSurveyDetector;
        private readonly IShoppingCartFeatureProvider _foundlingFeatureProvider;
        private readonly IShoppingCartFeatureProvider _noAudioGtrFeatureProvider;
        private readonly IShoppingCartFeatureProvider _fileCountSurveyFeatureProvider;
        private readonly IShoppingCartFeatureProvider _noDownloadBuildFeatureProvider;
        private readonly IShoppingCartFeatureProvider _defaultFeatureProvider;

        /// <summary>
        /// The five providers have one shared interface type and are told apart only by position.
        /// Registering them in a different order silently changes which list each branch returns.
        /// </summary>
        public OneWeekTrialShoppingCartFeatureListSelector(IFileCountSurveyDetector fileCountSurveyDetector, IShoppingCartFeatureProvider foundlingFeatureProvider, IShoppingCartFeatureProvider noAudioGtrFeatureProvider, IShoppingCartFeatureProvider fileCountSurveyFeatureProvider, IShoppingCartFeatureProvider noDownloadBuildFeatureProvider, IShoppingCartFeatureProvider defaultFeatureProvider)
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
            // When the Foundling toggle is on, the method returns inside this block whatever the
            // split tests say.
            if (Configuration.IsEnabled<FoundlingBuildConfigToggle>())
            {
                // The detector call runs only if FileCountSurveySplitTest is in the Enabled group.
                // Otherwise the Foundling provider is returned without consulting it.
                if (SplitTests.Get<FileCountSurveySplitTest>().AddedAndRolledWith(FileCountSurveySplitTest.Groups.Enabled) && _fileCountSurveyDetector.IsMultipleFilesSurveyDetect())
                {
                    return _fileCountSurveyFeatureProvider;
                }
                return _foundlingFeatureProvider;
            }

            // Evaluated only for non-Foundling builds. It takes priority over the no-download
            // toggle when both apply.
            if (Configuration.IsEnabled<GTR_BuildConfigToggle>() && SplitTests.Get<GtrNoAudioSplitTest>().AddedAndRolledWith(GtrNoAudioSplitTest.Groups.Enabled))
            {
                return _noAudioGtrFeatureProvider;
            }

            if (!Configuration.IsEnabled<FoundlingBuildConfigToggle>() && Configuration.IsEnabled<NoDownloadBuildConfigToggle>())
            {
                return _noDownloadBuildFeatureProvider;
            }

            // The main survey split test plus a multiple-files detection selects the survey
            // provider. This applies only to builds that matched none of the earlier branches.
            if (SplitTests.Get<FileCountSurveyMainSplitTest>().AddedAndRolledWith(FileCountSurveyMainSplitTest.Groups.Enabled) && _fileCountSurveyDetector.IsMultipleFilesSurveyDetect())
            {
                return _fileCountSurveyFeatureProvider;
            }

            // Fallback when no toggle or split test condition above holds.
            return _defaultFeatureProvider;
        }
    }
}
