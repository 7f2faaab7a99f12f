/*
 * Builds the one-week trial cart feature lists for the GTR no-audio case. Only the general list
 * differs from ShoppingCartOneWeekTrialDefaultFeatureProvider. It leads with
 * FVCMegaPackConvertWithAudioFeature, keeps FVCMegaPackFeatureNewDesign1, and drops 2. The MP3,
 * URL and DVD lists match the default provider entry for entry.
 */
using Monetization.Resources;
using System.Collections.Generic;

namespace Monetization.Services.TextProviders.ShoppingCart.FeatureProviders
{
    public class ShoppingCartOneWeekTrialNoAudioGtrFeatureProvider : IShoppingCartFeatureProvider
    {
        public ShoppingCartOneWeekTrialNoAudioGtrFeatureProvider()
        {
            ProductFeatures = new List<string>();
            Mp3ProductFeatures = new List<string>();
            UrlProductFeatures = new List<string>();
            DvdProductFeatures = new List<string>();

            // Still two entries, as in the default provider, so the general list's length is
            // unchanged by the swap.
            ProductFeatures.Add(Resources.Monetization.FVCMegaPackConvertWithAudioFeature);
            ProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign1);

            Mp3ProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign12);
            Mp3ProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign2);
            Mp3ProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign1);

            UrlProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign14);
            UrlProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign2);
            UrlProductFeatures.Add(Resources.Monetization.FVCMegaPackFeatureNewDesign1);

            // The DVD list keeps FVCMegaPackFeatureNewDesign2 first. The mega pack DVD offer
            // provider, by contrast, puts the convert-with-audio text in that slot under the GTR
            // no-audio split test.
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
