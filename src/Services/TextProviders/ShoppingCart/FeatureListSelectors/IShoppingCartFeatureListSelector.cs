/*
 * Chooses which feature provider a shopping cart's feature lists come from.
 */
using Monetization.Services.TextProviders.ShoppingCart.FeatureProviders;

namespace Monetization.Services.TextProviders.ShoppingCart.FeatureListSelectors
{
    public interface IShoppingCartFeatureListSelector
    {
        IShoppingCartFeatureProvider Select();
    }
}
