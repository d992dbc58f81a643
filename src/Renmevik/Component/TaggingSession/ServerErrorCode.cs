namespace Renmevik.Component.TaggingSession
{
    /// <summary>
    /// Error codes of host-side failures, carried by TaggingSessionServerException.
    /// </summary>
    public enum ServerErrorCode
    {
        Unknown = 0,
        InvalidOperation = 1,
        StartTimedOut = 2,
        AccessDenied = 3,
        ServiceNotInstalled = 4,
    }
}
