/*
 * Gives every product type the same three survey features: FVCMegaPackFeatureNewDesign0, 1 and 2,
 * in that order. These are the same three entries that lead the survey lists of the mega pack DVD
 * and MP3 offer providers, though 1 and 2 are reversed there.
 */
using System.Collections.Generic;
using Monetization.Resources;

namespace Monetization.Services.TextProviders.ShoppingCart.FeatureProviders
{
    public class ShoppingCartOneWeekTrialFileCountSurveyFeatureProvider : IShoppingCartFeatureProvider
    {
        public ShoppingCartOneWeekTrialFileCountSurveyFeatureProvider()
        {
            ProductFeatures = new List<string>();
            Mp3ProductFeatures = new List<string>();
            UrlProductFeatures = new List<string>();
            DvdProductFeatures = new List<string>();

            var productFeatures = new List<string>
            {
                Resources.Monetization.FVCMegaPackFeatureNewDesign0,
                Resources.Monetization.FVCMegaPackFeatureNewDesign1,
                Resources.Monetization.FVCMegaPackFeatureNewDesign2,
            };

            // All four properties now reference this single list instance. Adding to or editing
            // any one of them changes what the other three return.
            ProductFeatures = productFeatures;
            Mp3ProductFeatures = productFeatures;
            UrlProductFeatures = productFeatures;
            DvdProductFeatures = productFeatures;
        }

        public List<string> ProductFeatures { get; }
        public List<string> Mp3ProductFeatures { get; }
        public List<string> UrlProductFeatures { get; }
        public List<string> DvdProductFeatures { get; }
    }
}
