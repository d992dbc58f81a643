namespace Renmevik.Component.TaggingSession
{
    /// <summary>
    /// Raised when the session the client has joined is closed.
    /// </summary>
    public delegate void SessionClosedHandler(ITaggingSessionClient sender);
}
