namespace Renmevik.Component.TaggingSession
{
    /// <summary>
    /// Raised when another client adds a tagging event to the session.
    /// </summary>
    public delegate void TaggingEventAddedHandler(ITaggingEventHandler sender, string eventId, EventDescription eventDescription);
}
