/*
 * An empty class; Configuration toggles on whether its type is present.
 */
namespace Toggling
{
    public class NoDownloadBuildConfigToggle
    {
    }
}
