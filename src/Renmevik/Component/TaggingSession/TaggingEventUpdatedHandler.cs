namespace Renmevik.Component.TaggingSession
{
    /// <summary>
    /// Raised when another client updates a tagging event of the session.
    /// </summary>
    public delegate void TaggingEventUpdatedHandler(ITaggingEventHandler sender, string eventId, EventDescription eventDescription);
}
