using System.Collections.Generic;

namespace Monetization.Services.TextProviders.ShoppingCart.FeatureProviders
{
    using Monetization.Resources;

    /// <summary>
    /// Supplies the four shopping-cart feature lists in a variant that puts the convert-with-audio
    /// resource where NewDesign2 is in the general and DVD lists of the default provider. The MP3
    /// and URL lists match the default provider's.
    /// </summary>
    public class ShoppingCartAllFeatureNoAudioGtrFeatureProvider : IShoppingCartFeatureProvider
    {
        public ShoppingCartAllFeatureNoAudioGtrFeatureProvider()
        {
            ProductFeatures = new List<string>();
            Mp3ProductFeatures = new List<string>();
            UrlProductFeatures = new List<string>();
            DvdProductFeatures = new List<string>();

            // Eight entries. Compared with the default general list, NewDesign2 is dropped and
            // FVCMegaPackConvertWithAudioFeature is placed first, followed by 1, 9, 10, 6, 7, 8
            // and 4.
            ProductFeatures = new List<string>
            {
                Monetization.FVCMegaPackConvertWithAudioFeature,
                Monetization.FVCMegaPackFeatureNewDesign1,
                Monetization.FVCMegaPackFeatureNewDesign9,
                Monetization.FVCMegaPackFeatureNewDesign10,
                Monetization.FVCMegaPackFeatureNewDesign6,
                Monetization.FVCMegaPackFeatureNewDesign7,
                Monetization.FVCMegaPackFeatureNewDesign8,
                Monetization.FVCMegaPackFeatureNewDesign4
            };
            // Identical to the default MP3 list, so NewDesign2 still appears here even though the
            // general list drops it.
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
            // Identical to the default URL list, led by NewDesign14 and still including
            // NewDesign2.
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
            // Seven entries, like the default DVD list, except that
            // FVCMegaPackConvertWithAudioFeature takes the place of NewDesign2 at the head.
            DvdProductFeatures = new List<string>
            {
                Monetization.FVCMegaPackConvertWithAudioFeature,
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
