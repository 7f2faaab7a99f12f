/*
 * Exposes the four feature lists of a given IShoppingCartFeatureProvider along with several
 * checkout texts for the one-week trial cart. The lists are captured at construction, while each
 * text is read from resources on every access. ShoppingCartTextProviderFactory.OneWeekTrial
 * creates a new instance each time it is read.
 */
using Monetization.Services.TextProviders.ShoppingCart.FeatureProviders;
using System.Collections.Generic;

namespace Monetization.Services.TextProviders.ShoppingCart
{
    using Monetization.Resources;

    public class ShoppingCartOneWeekTrialTextProvider
    {
        public ShoppingCartOneWeekTrialTextProvider(IShoppingCartFeatureProvider shoppingCartFeatureProvider)
        {
            // Only the references are copied, so these lists are the provider's own instances. A
            // null provider throws NullReferenceException here.
            ProductFeatures = shoppingCartFeatureProvider.ProductFeatures;
            Mp3ProductFeatures = shoppingCartFeatureProvider.Mp3ProductFeatures;
            UrlProductFeatures = shoppingCartFeatureProvider.UrlProductFeatures;
            DvdProductFeatures = shoppingCartFeatureProvider.DvdProductFeatures;
        }

        public List<string> ProductFeatures { get; }

        public List<string> Mp3ProductFeatures { get; }

        public List<string> UrlProductFeatures { get; }

        public List<string> DvdProductFeatures { get; }


        public string InAppCheckoutTwoProductFeaturesTitle
        {
            get { return Monetization.InappCheckoutTwoProductFeaturesTitle; }
        }

        public string Mp3InAppCheckoutTwoProductFeaturesTitle
        {
            // Replace changes every "2" character in the resource string to "3", not only the
            // first one. For example, "2 of 2" becomes "3 of 3". If the string contains no "2",
            // the result equals the two-feature title.
            get { return Monetization.InappCheckoutTwoProductFeaturesTitle.Replace("2", "3"); }
        }

        public string InAppCheckoutPartialProductFeaturesTitle
        {
            get { return Monetization.InappCheckoutPartialProductFeaturesTitle; }
        }

        public string InAppCheckoutSpecialOffer
        {
            get { return Monetization.InappCheckoutSpecialOffer; }
        }

        /// <summary>
        /// This and the other text getters return the resource value on each read, without caching.
        /// </summary>
        public string InAppCheckoutPromoDescription
        {
            get { return Monetization.InappCheckoutPromoDescription; }
        }

        public string InAppCheckoutFinishChargeDescription
        {
            get { return Monetization.InappCheckoutFinishChargeDescription; }
        }

        public string InAppCheckoutCancelTrialDescription
        {
            get { return Monetization.InappCheckoutCancelTrialDescription; }
        }
    }
}
