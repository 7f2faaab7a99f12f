/*
 * Title, body text and button label for the pack-installed window.
 */
namespace Monetization.Services.TextProviders.PackInstalled
{
    public interface IPackInstalledTextProvider
    {
        string PackInstalledWindowTitle { get; }

        string PackInstalledWindowText { get; }

        string PackInstalledButtonText { get; }
    }
}
