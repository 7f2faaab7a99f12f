/*
 * Fills four short feature-text lists for the one-week trial cart: two general entries, three each
 * for MP3 and URL, and four for DVD. Each list is the leading part, in the same order, of the
 * matching list in ShoppingCartAllFeatureNoDownloadBuildFeatureProvider. For example, MP3 here is
 * 12, 2, 1, where that provider has 12, 2, 1, 9, 10, 7, 8, 4.
 */
using Monetization.Resources;
using System.Collections.Generic;

namespace Monetization.Services.TextProviders.ShoppingCart.FeatureProviders
{
    public class ShoppingCartOneWeekTrialDefaultFeatureProvider : IShoppingCartFeatureProvider
    {
        public ShoppingCartOneWeekTrialDefaultFeatureProvider()
        {
            ProductFeatures = new List<string>();
            Mp3ProductFeatures = new List<string>();
            UrlProductFeatures = new List<string>();
            DvdProductFeatures = new List<string>();

            // Adds run in order, so FVCMegaPackFeatureNewDesign1 comes before 2 here; the MP3 and
            // URL lists put 2 before 1.
            ProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign1);
            ProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign2);

            Mp3ProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign12);
            Mp3ProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign2);
            Mp3ProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign1);

            UrlProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign14);
            UrlProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign2);
            UrlProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign1);

            // DVD is the only list with four entries. It leads with 2 and includes 15 and 4, which
            // the other lists here do not.
            DvdProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign2);
            DvdProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign15);
            DvdProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign4);
            DvdProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign1);
        }

        public List<string> ProductFeatures { get; }
        public List<string> Mp3ProductFeatures { get; }
        public List<string> UrlProductFeatures { get; }
        public List<string> DvdProductFeatures { get; }
    }
}
