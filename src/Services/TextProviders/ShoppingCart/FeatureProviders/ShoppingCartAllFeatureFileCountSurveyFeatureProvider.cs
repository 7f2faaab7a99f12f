/*
 * Gives all four shopping-cart feature lists the same nine entries. Each list is a separate
 * instance produced by GetSecondConversionFeatureList.
 */
using System.Collections.Generic;

namespace Monetization.Services.TextProviders.ShoppingCart.FeatureProviders
{
    using Monetization.Resources;

    public class ShoppingCartAllFeatureFileCountSurveyFeatureProvider : IShoppingCartFeatureProvider
    {
        public ShoppingCartAllFeatureFileCountSurveyFeatureProvider()
        {
            // Each call builds a new list, so the four properties hold equal but independent
            // lists, and editing one does not change the others.
            ProductFeatures = GetSecondConversionFeatureList();
            Mp3ProductFeatures = GetSecondConversionFeatureList();
            UrlProductFeatures = GetSecondConversionFeatureList();
            DvdProductFeatures = GetSecondConversionFeatureList();
        }

        public List<string> ProductFeatures { get; }

        public List<string> Mp3ProductFeatures { get; }

        public List<string> UrlProductFeatures { get; }

        public List<string> DvdProductFeatures { get; }

        /// <summary>
        /// Returns nine entries in this order: NewDesign0, 2, 1, 9, 10, 6, 7, 8 and 4. The
        /// constructor calls this method, so it must read no instance state set after those calls.
        /// </summary>
        private List<string> GetSecondConversionFeatureList()
        {
            return new List<string>
            {
                Monetization.FVCMegaPackFeatureNewDesign0,
                Monetization.FVCMegaPackFeatureNewDesign2,
                Monetization.FVCMegaPackFeatureNewDesign1,
                Monetization.FVCMegaPackFeatureNewDesign9,
                Monetization.FVCMegaPackFeatureNewDesign10,
                Monetization.FVCMegaPackFeatureNewDesign6,
                Monetization.FVCMegaPackFeatureNewDesign7,
                Monetization.FVCMegaPackFeatureNewDesign8,
                Monetization.FVCMegaPackFeatureNewDesign4
            };
        }
    }
}
