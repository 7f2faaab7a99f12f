/*
 * A title for the extra features and the feature list, each entry carrying a highlight flag.
 */
using System.Collections.Generic;
using Monetization.Models;

namespace Monetization.Services.TextProviders.PackFeatures
{
    public interface IPackFeaturesTextProvider
    {
        string ExtraFeaturesTitle { get; }

        List<PackFeature> PackFeatures { get; }
    }
}
