/*
 * One line of feature text, plus a flag saying whether to highlight it.
 */
namespace Monetization.Models
{
    public class PackFeature
    {
        public string FeatureText { get; set; }

        public bool IsHighlighted { get; set; }
    }
}
