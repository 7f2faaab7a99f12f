/*
 * Builds the title, body and button text for the window shown after a pack is installed, inserting
 * the given pack name into the first two.
 */
using Common;

namespace Monetization.Services.TextProviders.PackInstalled
{
    public class PackInstalledTextProvider : IPackInstalledTextProvider
    {
        public PackInstalledTextProvider(string packName)
        {
            // Replace swaps every exact, case-sensitive occurrence of %PackName%. An empty or null
            // packName removes the token, so "Installed %PackName%" becomes "Installed ".
            PackInstalledWindowTitle = Resources.Monetization.PackInstalledWindowTitle
                                                        .Replace("%PackName%", packName);
            PackInstalledWindowText = Resources.Monetization.PackInstalledWindowText
                                                            .Replace("%PackName%", packName);
            // The button label comes from the shared DravotoCommon resources.
            PackInstalledButtonText = DravotoCommon.OK;
        }

        public string PackInstalledWindowTitle { get; }

        public string PackInstalledWindowText { get; }

        public string PackInstalledButtonText { get; }
    }
}
