namespace Renmevik.Component.TaggingSession
{
    /// <summary>
    /// Raised when another client removes a tagging event from the session.
    /// </summary>
    public delegate void TaggingEventRemovedHandler(ITaggingEventHandler sender, string eventId);
}
