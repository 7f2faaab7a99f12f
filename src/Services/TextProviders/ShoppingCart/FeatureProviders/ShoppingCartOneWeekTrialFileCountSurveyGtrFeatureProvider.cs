/*
 * Supplies one shared three-entry list, FVCMegaPackFeatureNewDesign0, 1 and 2, for all product
 * types. Its contents and order are identical to
 * ShoppingCartOneWeekTrialFileCountSurveyFeatureProvider, so the two are interchangeable in what
 * they return.
 */
using Monetization.Resources;
using System.Collections.Generic;

namespace Monetization.Services.TextProviders.ShoppingCart.FeatureProviders
{
    public class ShoppingCartOneWeekTrialFileCountSurveyGtrFeatureProvider : IShoppingCartFeatureProvider
    {
        public ShoppingCartOneWeekTrialFileCountSurveyGtrFeatureProvider()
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

            // From here on the four properties alias one list object. A change made through
            // Mp3ProductFeatures, for example, also shows up in ProductFeatures,
            // UrlProductFeatures and DvdProductFeatures.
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
