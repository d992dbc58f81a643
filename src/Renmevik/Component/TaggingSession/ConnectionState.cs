/*
 * Client connection states; Connected is 0 and so the default value.
 */
namespace Renmevik.Component.TaggingSession
{
    public enum ConnectionState
    {
        Connected = 0,
        Disconnected = 1,
        Broken = 2,
        UnrecoverableError = 3,
        Connecting = 4,
        Disconnecting = 5,
    }
}
