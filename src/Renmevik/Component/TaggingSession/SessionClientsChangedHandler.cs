using System.Collections.Generic;

namespace Renmevik.Component.TaggingSession
{
    /// <summary>
    /// Raised with the whole list of the session's clients after a client joins, leaves or reports
    /// an activity.
    /// </summary>
    public delegate void SessionClientsChangedHandler(ITaggingSessionClient sender, List<ISessionClient> clients);
}
