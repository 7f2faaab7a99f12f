/*
 * Holds four fixed, ordered lists of feature resource strings, one general and one each for MP3,
 * URL and DVD, filled once in the constructor. The MP3 and DVD lists repeat the default orders of
 * the mega pack MP3 and DVD offer providers. They carry no highlight flags because they are plain
 * strings.
 */
using Monetization.Resources;
using System.Collections.Generic;

namespace Monetization.Services.TextProviders.ShoppingCart.FeatureProviders
{
    public class ShoppingCartAllFeatureNoDownloadBuildFeatureProvider : IShoppingCartFeatureProvider
    {
        public ShoppingCartAllFeatureNoDownloadBuildFeatureProvider()
        {
            // Get-only auto properties may be assigned more than once inside the constructor,
            // which is what the collection initializers below do.
            ProductFeatures = new List<string>();
            Mp3ProductFeatures = new List<string>();
            UrlProductFeatures = new List<string>();
            DvdProductFeatures = new List<string>();

            // The general list has seven entries. Its first two, FVCMegaPackFeatureNewDesign1 then
            // 2, are the whole general list of
            // ShoppingCartOneWeekTrialNoDownloadBuildFeatureProvider in the same order.
            ProductFeatures = new List<string>
            {
                Resources.Monetization.FVCMegaPackFeatureNewDesign1,
                Resources.Monetization.FVCMegaPackFeatureNewDesign2,
                Resources.Monetization.FVCMegaPackFeatureNewDesign9,
                Resources.Monetization.FVCMegaPackFeatureNewDesign10,
                Resources.Monetization.FVCMegaPackFeatureNewDesign7,
                Resources.Monetization.FVCMegaPackFeatureNewDesign8,
                Resources.Monetization.FVCMegaPackFeatureNewDesign4,
            };

            // Eight entries. It leads with the MP3-specific FVCMegaPackFeatureNewDesign12, then
            // has 2 and 1 (reversed from the general list), then the same five entries 9, 10, 7, 8
            // and 4.
            Mp3ProductFeatures = new List<string>
            {
                Resources.Monetization.FVCMegaPackFeatureNewDesign12,
                Resources.Monetization.FVCMegaPackFeatureNewDesign2,
                Resources.Monetization.FVCMegaPackFeatureNewDesign1,
                Resources.Monetization.FVCMegaPackFeatureNewDesign9,
                Resources.Monetization.FVCMegaPackFeatureNewDesign10,
                Resources.Monetization.FVCMegaPackFeatureNewDesign7,
                Resources.Monetization.FVCMegaPackFeatureNewDesign8,
                Resources.Monetization.FVCMegaPackFeatureNewDesign4,
            };

            // Identical to the MP3 list except that the first entry is
            // FVCMegaPackFeatureNewDesign14.
            UrlProductFeatures = new List<string>
            {
                Resources.Monetization.FVCMegaPackFeatureNewDesign14,
                Resources.Monetization.FVCMegaPackFeatureNewDesign2,
                Resources.Monetization.FVCMegaPackFeatureNewDesign1,
                Resources.Monetization.FVCMegaPackFeatureNewDesign9,
                Resources.Monetization.FVCMegaPackFeatureNewDesign10,
                Resources.Monetization.FVCMegaPackFeatureNewDesign7,
                Resources.Monetization.FVCMegaPackFeatureNewDesign8,
                Resources.Monetization.FVCMegaPackFeatureNewDesign4,
            };

            // Seven entries: 2, 15, 4, 1, 9, 10, 8. FVCMegaPackFeatureNewDesign7, present in the
            // other three lists, is absent here.
            DvdProductFeatures = new List<string>
            {
                Resources.Monetization.FVCMegaPackFeatureNewDesign2,
                Resources.Monetization.FVCMegaPackFeatureNewDesign15,
                Resources.Monetization.FVCMegaPackFeatureNewDesign4,
                Resources.Monetization.FVCMegaPackFeatureNewDesign1,
                Resources.Monetization.FVCMegaPackFeatureNewDesign9,
                Resources.Monetization.FVCMegaPackFeatureNewDesign10,
                Resources.Monetization.FVCMegaPackFeatureNewDesign8,
            };
        }

        public List<string> ProductFeatures { get; }
        public List<string> Mp3ProductFeatures { get; }
        public List<string> UrlProductFeatures { get; }
        public List<string> DvdProductFeatures { get; }
    }
}
