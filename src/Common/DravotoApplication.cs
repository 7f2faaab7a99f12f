/*
 * Names the applications a settings object can mark as current.
 */
namespace Common
{
    public enum DravotoApplication
    {
        VideoDownloader,
        VideoConverter,
        AudioConverter
    }
}
