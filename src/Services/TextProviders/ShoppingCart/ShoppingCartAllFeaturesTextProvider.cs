/*
 * Exposes the four feature lists of the IShoppingCartFeatureProvider passed in, together with two
 * cart titles read from resources. ShoppingCartTextProviderFactory.AllFeatures creates it with
 * whatever provider the all-features selector returns.
 */
using System.Collections.Generic;
using Monetization.Services.TextProviders.ShoppingCart.FeatureProviders;

namespace Monetization.Services.TextProviders.ShoppingCart
{
    using Monetization.Resources;

    public class ShoppingCartAllFeaturesTextProvider
    {
        public ShoppingCartAllFeaturesTextProvider(IShoppingCartFeatureProvider shoppingCartFeatureProvider)
        {
            // Only the list references are copied, so this object and the provider share the same
            // List instances. A null provider throws NullReferenceException here.
            ProductFeatures = shoppingCartFeatureProvider.ProductFeatures;
            Mp3ProductFeatures = shoppingCartFeatureProvider.Mp3ProductFeatures;
            UrlProductFeatures = shoppingCartFeatureProvider.UrlProductFeatures;
            DvdProductFeatures = shoppingCartFeatureProvider.DvdProductFeatures;
        }

        public List<string> ProductFeatures { get; }

        public List<string> Mp3ProductFeatures { get; }

        /// <summary>
        /// Unlike the first two lists, the URL and DVD lists have public setters, so a caller can
        /// replace them after construction.
        /// </summary>
        public List<string> UrlProductFeatures { get; set; }

        public List<string> DvdProductFeatures { get; set; }

        /// <summary>
        /// Read from resources on every access rather than stored at construction, so it follows
        /// the resource culture in effect at the time of each read.
        /// </summary>
        public string InAppCheckoutAllProductFeaturesTitle
        {
            get { return Monetization.InappCheckoutAllProductFeaturesTitle; }
        }

        public string InAppCheckoutSpecialOffer
        {
            get { return Monetization.InappCheckoutSpecialOffer; }
        }
    }
}
