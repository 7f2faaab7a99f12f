/*
 * Four cart feature lists: a general one, and one each named for Mp3, Url and Dvd.
 */
using System.Collections.Generic;

namespace Monetization.Services.TextProviders.ShoppingCart.FeatureProviders
{
    public interface IShoppingCartFeatureProvider
    {
        List<string> ProductFeatures { get; }

        List<string> Mp3ProductFeatures { get; }

        List<string> UrlProductFeatures { get; }

        List<string> DvdProductFeatures { get; }
    }
}
