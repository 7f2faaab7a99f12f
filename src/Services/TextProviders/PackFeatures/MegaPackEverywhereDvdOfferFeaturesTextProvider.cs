/*
 * Builds the mega pack DVD offer's title and ordered feature list. It then adjusts that list based
 * on build toggles, split tests and the file count survey detector. All of this runs once in the
 * constructor, so the result reflects toggle and split test state at construction time and is not
 * checked again later. A seven-entry default list is built first. A GTR no-audio branch may then
 * swap its first entry. After that, the survey branch may replace the whole list with a nine-entry
 * version.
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
    public class MegaPackEverywhereDvdOfferFeaturesTextProvider : IPackFeaturesTextProvider
    {
        public MegaPackEverywhereDvdOfferFeaturesTextProvider(IFileCountSurveyDetector fileCountSurveyDetector)
        {
            ExtraFeaturesTitle = Resources.Monetization.FVCMegaPackNewDesignExtraFeaturesTitle;

            // Default order has FVCMegaPackFeatureNewDesign2, 15, 4 and 1 highlighted, then 9, 10
            // and 8 not highlighted. Index 0 holds FVCMegaPackFeatureNewDesign2, which is the slot
            // the GTR branch below overwrites.
            PackFeatures = new List<PackFeature>
            {
                new PackFeature
                {
                    FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign2,
                    IsHighlighted = true
                },
                new PackFeature
                {
                    FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign15,
                    IsHighlighted = true
                },
                new PackFeature
                {
                    FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign4,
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
                    FeatureText = Resources.Monetization.FVCMegaPackFeatureNewDesign8
                }
            };

            // Only index 0 is replaced. The other six entries keep their text and highlighting, so
            // the list still has seven items with four highlighted.
            if (Configuration.IsEnabled<GTR_BuildConfigToggle>() && SplitTests.Get<GtrNoAudioSplitTest>().AddedAndRolledWith(GtrNoAudioSplitTest.Groups.Enabled))
            {
                PackFeatures[0] = new PackFeature()
                {
                    FeatureText = Resources.Monetization.FVCMegaPackConvertWithAudioFeature,
                    IsHighlighted = true
                };
            }

            // Because && binds tighter than ||, this reads as ((Foundling toggle &&
            // FileCountSurveySplitTest Enabled) || FileCountSurveyMainSplitTest Enabled) &&
            // detector reports multiple files. The detector is asked only when one side of the ||
            // holds. Example: with the Foundling toggle off, the main survey test in Enabled and
            // the detector true, the survey list is used.
            if ((Configuration.IsEnabled<FoundlingBuildConfigToggle>() && SplitTests.Get<FileCountSurveySplitTest>().AddedAndRolledWith(FileCountSurveySplitTest.Groups.Enabled) || SplitTests.Get<FileCountSurveyMainSplitTest>().AddedAndRolledWith(FileCountSurveyMainSplitTest.Groups.Enabled)) && fileCountSurveyDetector.IsMultipleFilesSurveyDetect())
            {
                // Assigning a new list discards any GTR change made above, so when both branches
                // apply the survey list wins. In this list FVCMegaPackFeatureNewDesign15 is gone,
                // 4 moves to the end without highlighting, and only the first three of the nine
                // entries are highlighted.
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
        /// The property is get-only, but the List it returns is mutable. A caller that edits it
        /// changes what this instance reports to every later reader.
        /// </summary>
        public List<PackFeature> PackFeatures { get; }
    }
}
