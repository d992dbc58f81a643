using System.Collections.Generic;

namespace Renmevik.Component.TaggingSession
{
    /// <summary>
    /// Raised with the whole list of sessions the service now advertises.
    /// </summary>
    public delegate void SessionListChangedHandler(ITaggingSessionBroker sender, IEnumerable<TaggingSessionInformation> sessions);
}
