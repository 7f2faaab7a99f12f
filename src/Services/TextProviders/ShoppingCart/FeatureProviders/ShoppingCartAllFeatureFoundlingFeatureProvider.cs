/*
 * Supplies the four shopping-cart feature lists with a Foundling-specific general list. The MP3,
 * URL and DVD lists use the same entries and order as
 * ShoppingCartAllFeatureDefaultFeatureProvider.
 */
using System.Collections.Generic;

namespace Monetization.Services.TextProviders.ShoppingCart.FeatureProviders
{
    using Monetization.Resources;

    public class ShoppingCartAllFeatureFoundlingFeatureProvider : IShoppingCartFeatureProvider
    {
         public ShoppingCartAllFeatureFoundlingFeatureProvider()
        {
            ProductFeatures = new List<string>();
            Mp3ProductFeatures = new List<string>();
            UrlProductFeatures = new List<string>();
            DvdProductFeatures = new List<string>();


            // ProductFeatures has only a getter, so it is filled in place with AddRange on the
            // list created in the constructor. It receives seven Foundling strings, starting with
            // NewDesign7 and followed by 1 through 6.
            ProductFeatures.AddRange(new List<string>
            {
                Monetization.FoundlingMegaPackFeatureNewDesign7,
                Monetization.FoundlingMegaPackFeatureNewDesign1,
                Monetization.FoundlingMegaPackFeatureNewDesign2,
                Monetization.FoundlingMegaPackFeatureNewDesign3,
                Monetization.FoundlingMegaPackFeatureNewDesign4,
                Monetization.FoundlingMegaPackFeatureNewDesign5, 
                Monetization.FoundlingMegaPackFeatureNewDesign6, 
            });

            // Same eight entries as the default provider's MP3 list: NewDesign12, 2, 1, 9, 10, 7,
            // 8 and 4.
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
            // Same as the default provider's URL list, with NewDesign14 first and the MP3 list's
            // remaining seven entries after it.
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
            // Same seven entries as the default provider's DVD list, in the same order.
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
