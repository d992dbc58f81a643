/*
 * Activity a session client reports; None is 0, the default value.
 */
namespace Renmevik.Component.TaggingSession
{
    public enum ActivityReport
    {
        None = 0,
        Listening = 1,
        Watching = 2,
        Recording = 3,
    }
}
