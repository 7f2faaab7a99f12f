/*
 * Builds the mega pack MP3 offer's title and ordered feature list. It switches to the file count
 * survey list when the toggles, split tests and survey detector allow. Everything happens once in
 * the constructor. The default list has eight entries led by FVCMegaPackFeatureNewDesign12, with
 * the first three highlighted. There is no GTR no-audio substitution here, unlike the DVD
 * provider, so only the survey check can change the result.
 */
using Monetization.Resources;
using System.Collections.Generic;
using Monetization.Models;
using Toggling;
using SplitTesting;
using SplitTesting.Tests;
using Common.Services;

namespace Monetization.Services.TextProviders.PackFeatures
{
    public class MegaPackEverywhereMp3OfferFeaturesTextProvider : IPackFeaturesTextProvider
    {
        public MegaPackEverywhereMp3OfferFeaturesTextProvider(IFileCountSurveyDetector fileCountSurveyDetector)
        {
            ExtraFeaturesTitle = Resources.Monetization.FVCMegaPackNewDesignExtraFeaturesTitle;

            // Default order is 12, 2 and 1 highlighted, then 9, 10, 7, 8 and 4 not highlighted.
            // This is the same order as Mp3ProductFeatures in
            // ShoppingCartAllFeatureNoDownloadBuildFeatureProvider.
            PackFeatures = new List<PackFeature>
            {
                new PackFeature
                {
                    FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign12,
                    IsHighlighted = true
                },
                new PackFeature
                {
                    FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign2,
                    IsHighlighted = true
                },
                new PackFeature()
                {
                    FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign1,
                    IsHighlighted = true
                },
                new PackFeature
                {
                    FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign9
                },
                new PackFeature
                {
                    FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign10
                },
                new PackFeature
                {
                    FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign7
                },
                new PackFeature
                {
                    FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign8
                },
                new PackFeature
                {
                    FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign4
                }
            };


            // Grouped the same way as in the DVD provider: ((Foundling toggle &&
            // FileCountSurveySplitTest Enabled) || FileCountSurveyMainSplitTest Enabled) &&
            // multiple files detected. Short-circuiting means the detector is consulted only after
            // one side of the || passes.
            if ((Configuration.IsEnabled<FoundlingBuildConfigToggle>() && SplitTests.Get<FileCountSurveySplitTest>().AddedAndRolledWith(FileCountSurveySplitTest.Groups.Enabled) || SplitTests.Get<FileCountSurveyMainSplitTest>().AddedAndRolledWith(FileCountSurveyMainSplitTest.Groups.Enabled)) && fileCountSurveyDetector.IsMultipleFilesSurveyDetect())
            {
                // This survey list matches the DVD provider's survey list entry for entry,
                // including highlighting, so once this branch applies the offer type no longer
                // changes the list. FVCMegaPackFeatureNewDesign12 is dropped, and
                // FVCMegaPackFeatureNewDesign0 takes the lead slot.
                PackFeatures = new List<PackFeature>
                {
                    new PackFeature()
                    {
                        FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign0,
                        IsHighlighted = true
                    },
                    new PackFeature
                    {
                        FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign2,
                        IsHighlighted = true
                    },
                    new PackFeature()
                    {
                        FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign1,
                        IsHighlighted = true
                    },
                    new PackFeature
                    {
                        FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign9
                    },
                    new PackFeature
                    {
                        FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign10
                    },
                    new PackFeature
                    {
                        FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign6
                    },
                    new PackFeature
                    {
                        FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign7
                    },
                    new PackFeature
                    {
                        FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign8
                    },
                    new PackFeature
                    {
                        FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign4
                    }
                };
            }
        }

        public string ExtraFeaturesTitle { get; }
        /// <summary>
        /// Holds whichever list the constructor assigned last. The list is mutable, so caller edits
        /// persist on this instance.
        /// </summary>
        public List<PackFeature> PackFeatures { get; }
    }
}
