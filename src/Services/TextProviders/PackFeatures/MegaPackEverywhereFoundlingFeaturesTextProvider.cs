/*
 * Supplies the mega pack title and a fixed seven-entry feature list built from the Foundling
 * feature resources. It runs no toggle, split test or survey check. Its constructor takes no
 * detector, so every instance reports the same list.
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
    public class MegaPackEverywhereFoundlingFeaturesTextProvider : IPackFeaturesTextProvider
    {
        public MegaPackEverywhereFoundlingFeaturesTextProvider()
        {
            // Uses the same title resource as the DVD and MP3 mega pack providers, even though the
            // features come from Foundling resources.
            ExtraFeaturesTitle = Resources.Monetization.FVCMegaPackNewDesignExtraFeaturesTitle;

            // FoundlingMegaPackFeatureNewDesign7, 1 and 2 lead the list and are highlighted;
            // entries 3 to 6 follow without highlighting. The three highlighted entries match, in
            // the same order, the ProductFeatures of
            // ShoppingCartOneWeekTrialFoundlingFeatureProvider.
            PackFeatures = new List<PackFeature>
            {
                new PackFeature
                {
                    FeatureText = Resources.Monetization.FoundlingMegaPackFeatureNewDesign7,
                    IsHighlighted = true
                },
                new PackFeature
                {
                    FeatureText = Resources.Monetization.FoundlingMegaPackFeatureNewDesign1,
                    IsHighlighted = true
                },
                new PackFeature
                {
                    FeatureText = Resources.Monetization.FoundlingMegaPackFeatureNewDesign2,
                    IsHighlighted = true
                },
                new PackFeature
                {
                    FeatureText = Resources.Monetization.FoundlingMegaPackFeatureNewDesign3
                },
                new PackFeature
                {
                    FeatureText = Resources.Monetization.FoundlingMegaPackFeatureNewDesign4
                },
                new PackFeature
                {
                    FeatureText = Resources.Monetization.FoundlingMegaPackFeatureNewDesign5
                },
                new PackFeature
                {
                    FeatureText = Resources.Monetization.FoundlingMegaPackFeatureNewDesign6
                }
            };
        }

        public string ExtraFeaturesTitle { get; }
        public List<PackFeature> PackFeatures { get; }
    }
}
