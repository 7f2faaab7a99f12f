/*
 * Creates shopping-cart text providers on demand. It holds one feature-list selector for the
 * one-week trial cart and one for the all-features cart, and each property read asks its selector
 * for a feature provider and wraps that provider in a new text provider.
 */
using Monetization.Services.TextProviders.ShoppingCart.FeatureListSelectors;

namespace Monetization.Services.TextProviders.ShoppingCart
{
    public class ShoppingCartTextProviderFactory
    {
        /// <summary>
        /// Both selectors are injected and never replaced. Neither is checked for null, so a null
        /// selector fails only when its property is read.
        /// </summary>
        private readonly IShoppingCartFeatureListSelector _oneWeekTrialShoppingCartFeatureListSelector;
        private readonly IShoppingCartFeatureListSelector _allFeaturesShoppingCartFeatureListSelector;

        public ShoppingCartTextProviderFactory(IShoppingCartFeatureListSelector oneWeekTrialShoppingCartFeatureListSelector,
                                               IShoppingCartFeatureListSelector allFeaturesShoppingCartFeatureListSelector)
        {
            _oneWeekTrialShoppingCartFeatureListSelector = oneWeekTrialShoppingCartFeatureListSelector;
            _allFeaturesShoppingCartFeatureListSelector = allFeaturesShoppingCartFeatureListSelector;
        }

        public ShoppingCartOneWeekTrialTextProvider OneWeekTrial
        {
            // Every read calls Select again and builds a new provider. Two reads therefore give
            // separate instances, which can hold different lists if the selector returns different
            // providers.
            get { return new ShoppingCartOneWeekTrialTextProvider(_oneWeekTrialShoppingCartFeatureListSelector.Select()); }
        }

        public ShoppingCartAllFeaturesTextProvider AllFeatures
        {
            // Behaves like OneWeekTrial, but uses the all-features selector and returns a
            // ShoppingCartAllFeaturesTextProvider.
            get { return new ShoppingCartAllFeaturesTextProvider(_allFeaturesShoppingCartFeatureListSelector.Select()); }
        }
    }
}
