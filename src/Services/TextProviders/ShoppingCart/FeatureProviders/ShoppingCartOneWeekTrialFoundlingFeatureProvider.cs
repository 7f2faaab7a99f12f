/*
 * Gives the Foundling one-week trial cart three general features and leaves the MP3, URL and DVD
 * lists empty.
 */
using System.Collections.Generic;
using Monetization.Resources;

namespace Monetization.Services.TextProviders.ShoppingCart.FeatureProviders
{
    public class ShoppingCartOneWeekTrialFoundlingFeatureProvider : IShoppingCartFeatureProvider
    {
        public ShoppingCartOneWeekTrialFoundlingFeatureProvider()
        {
            // MP3, URL and DVD keep these empty lists rather than null, so a caller iterating them
            // sees zero items.
            ProductFeatures = new List<string>();
            Mp3ProductFeatures = new List<string>();
            UrlProductFeatures = new List<string>();
            DvdProductFeatures = new List<string>();

            // These are the same three resources, in the same order, as the highlighted head of
            // MegaPackEverywhereFoundlingFeaturesTextProvider's list.
            ProductFeatures.Add(Resources.Monetization.FoundlingMegaPackFeatureNewDesign7);
            ProductFeatures.Add(Resources.Monetization.FoundlingMegaPackFeatureNewDesign1);
            ProductFeatures.Add(Resources.Monetization.FoundlingMegaPackFeatureNewDesign2);
        }

        public List<string> ProductFeatures { get; }
        public List<string> Mp3ProductFeatures { get; }
        public List<string> UrlProductFeatures { get; }
        public List<string> DvdProductFeatures { get; }
    }
}
