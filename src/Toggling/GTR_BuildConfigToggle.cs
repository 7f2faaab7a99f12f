/*
 * An empty class used only as its type's key in Configuration.
 */
namespace Toggling
{
    public class GTR_BuildConfigToggle
    {
    }
}
