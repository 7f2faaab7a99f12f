/*
 * Builds the one-week trial cart feature lists for the no-download case. Its four lists hold the
 * same resources in the same order as ShoppingCartOneWeekTrialDefaultFeatureProvider, so either
 * provider yields the same strings.
 */
using Monetization.Resources;
using System.Collections.Generic;

namespace Monetization.Services.TextProviders.ShoppingCart.FeatureProviders
{
    public class ShoppingCartOneWeekTrialNoDownloadBuildFeatureProvider : IShoppingCartFeatureProvider
    {
        public ShoppingCartOneWeekTrialNoDownloadBuildFeatureProvider()
        {
            ProductFeatures = new List<string>();
            Mp3ProductFeatures = new List<string>();
            UrlProductFeatures = new List<string>();
            DvdProductFeatures = new List<string>();

            // The general list is the first two entries of
            // ShoppingCartAllFeatureNoDownloadBuildFeatureProvider's general list, in the same
            // order.
            ProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign1);
            ProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign2);

            // MP3, URL and DVD are likewise the leading three, three and four entries of that
            // provider's matching lists. For example, DVD here is 2, 15, 4, 1, where the
            // all-features version continues with 9, 10, 8.
            Mp3ProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign12);
            Mp3ProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign2);
            Mp3ProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign1);

            UrlProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign14);
            UrlProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign2);
            UrlProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign1);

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
