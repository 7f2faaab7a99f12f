/*
 * Supplies four fixed lists of shopping-cart feature strings, one general list and one each for
 * the MP3, URL and DVD variants, all built in the constructor. The lists reuse the same numbered
 * resources in different orders and subsets. The getters return these mutable lists themselves,
 * and ShoppingCartAllFeaturesTextProvider and ShoppingCartOneWeekTrialTextProvider copy these
 * references rather than the contents.
 */
using System.Collections.Generic;

namespace Monetization.Services.TextProviders.ShoppingCart.FeatureProviders
{
    using Monetization.Resources;

    public class ShoppingCartAllFeatureDefaultFeatureProvider : IShoppingCartFeatureProvider
    {
        public ShoppingCartAllFeatureDefaultFeatureProvider()
        {
            ProductFeatures = new List<string>();
            Mp3ProductFeatures = new List<string>();
            UrlProductFeatures = new List<string>();
            DvdProductFeatures = new List<string>();

            // Eight entries, kept in the written order rather than numeric order: NewDesign1, 2,
            // 9, 10, 6, 7, 8 and 4.
            ProductFeatures = new List<string>
            {
                Monetization.FVCMegaPackFeatureNewDesign1,
                Monetization.FVCMegaPackFeatureNewDesign2,
                Monetization.FVCMegaPackFeatureNewDesign9, 
                Monetization.FVCMegaPackFeatureNewDesign10,
                Monetization.FVCMegaPackFeatureNewDesign6,
                Monetization.FVCMegaPackFeatureNewDesign7,
                Monetization.FVCMegaPackFeatureNewDesign8,
                Monetization.FVCMegaPackFeatureNewDesign4
            };
            // Starts with NewDesign12 and puts 2 before 1. It leaves out NewDesign6, which the
            // general list includes, and keeps eight entries in total.
            Mp3ProductFeatures = new List<string>
            {
                Monetization.FVCMegaPackFeatureNewDesign12,
                Monetization.FVCMegaPackFeatureNewDesign2,
                Monetization.FVCMegaPackFeatureNewDesign1,
                Monetization.FVCMegaPackFeatureNewDesign9,
                Monetization.FVCMegaPackFeatureNewDesign10,
                Monetization.FVCMegaPackFeatureNewDesign7,
                Monetization.FVCMegaPackFeatureNewDesign8,
                Monetization.FVCMegaPackFeatureNewDesign4
            };
            // Matches the MP3 list except for the first entry, where NewDesign14 replaces
            // NewDesign12.
            UrlProductFeatures = new List<string>
            {
                Monetization.FVCMegaPackFeatureNewDesign14,
                Monetization.FVCMegaPackFeatureNewDesign2,
                Monetization.FVCMegaPackFeatureNewDesign1,
                Monetization.FVCMegaPackFeatureNewDesign9,
                Monetization.FVCMegaPackFeatureNewDesign10,
                Monetization.FVCMegaPackFeatureNewDesign7,
                Monetization.FVCMegaPackFeatureNewDesign8,
                Monetization.FVCMegaPackFeatureNewDesign4
            };
            // Seven entries that open with NewDesign2, 15 and 4. It includes neither NewDesign6
            // nor NewDesign7.
            DvdProductFeatures = new List<string>
            {
                Monetization.FVCMegaPackFeatureNewDesign2,
                Monetization.FVCMegaPackFeatureNewDesign15,
                Monetization.FVCMegaPackFeatureNewDesign4,
                Monetization.FVCMegaPackFeatureNewDesign1,
                Monetization.FVCMegaPackFeatureNewDesign9,
                Monetization.FVCMegaPackFeatureNewDesign10,
                Monetization.FVCMegaPackFeatureNewDesign8
            };
        }

        public List<string> ProductFeatures { get; }

        public List<string> Mp3ProductFeatures { get; }

        public List<string> UrlProductFeatures { get; }

        public List<string> DvdProductFeatures { get; }
    }
}
