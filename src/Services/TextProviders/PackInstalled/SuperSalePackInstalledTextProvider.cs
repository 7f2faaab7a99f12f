/*
 * Supplies fixed texts for the window shown after the super-sale pack is activated. All three
 * values are read once in the constructor, with no placeholders to substitute.
 */
using Common;

namespace Monetization.Services.TextProviders.PackInstalled
{
    public class SuperSalePackInstalledTextProvider : IPackInstalledTextProvider
    {
        public SuperSalePackInstalledTextProvider()
        {
            PackInstalledWindowText = Resources.Monetization.MsgSuperSalePackActivatedText;
            PackInstalledWindowTitle = Resources.Monetization.MsgSuperSalePackActivatedTitle;
            // The button label is the shared OK string, the same one PackInstalledTextProvider
            // uses.
            PackInstalledButtonText = DravotoCommon.OK;
        }

        public string PackInstalledWindowTitle { get; }

        public string PackInstalledWindowText { get; }

        public string PackInstalledButtonText { get; }
    }
}
