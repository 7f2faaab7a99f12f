/*
 * Supplies fixed texts for the window shown after the web pack is installed, read once in the
 * constructor.
 */
using Common;

namespace Monetization.Services.TextProviders.PackInstalled
{
    public class WebPackInstalledTextProvider : IPackInstalledTextProvider
    {
        public WebPackInstalledTextProvider()
        {
            PackInstalledWindowText = Resources.Monetization.FVCWebPackWasInstalledSuccessfully;
            PackInstalledWindowTitle = Resources.Monetization.FVCWebPackInstalled;
            // The button uses the mega-pack success label rather than the plain OK used by the
            // other pack-installed providers.
            PackInstalledButtonText = DravotoCommon.MegaPackInstalledSuccessButton;
        }

        public string PackInstalledWindowTitle { get; }

        public string PackInstalledWindowText { get; }

        public string PackInstalledButtonText { get; }
    }
}
