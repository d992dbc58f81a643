/*
 * Contract for a connection to a session service: connect to an endpoint, list, create and close
 * sessions, and join one to get an ITaggingSessionClient.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Renmevik.Component.TaggingSession
{
    public interface ITaggingSessionBroker
    {
        event SessionListChangedHandler SessionListChanged;

        ILogger Logger { get; set; }

        Task ConnectAsync(string endPoint, CancellationToken cancellationToken = default(CancellationToken));

        Task DisconnectAsync(CancellationToken cancellationToken = default(CancellationToken));

        string EndPoint { get; }

        /// <summary>
        /// Takes an endpoint string like the one ConnectAsync takes.
        /// </summary>
        bool IsConnectedTo(string endPoint);


        Task<IEnumerable<TaggingSessionInformation>> GetAvailableTaggingSessionsAsync(CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns a string of the type that CloseTaggingSessionAsync and JoinSessionAsync take as
        /// sessionId.
        /// </summary>
        Task<string> CreateTaggingSessionAsync(TaggingSessionInformation sessionInformation, CancellationToken cancellationToken = default(CancellationToken));

        Task CloseTaggingSessionAsync(string sessionId, CancellationToken cancellationToken = default(CancellationToken));

        Task<ITaggingSessionClient> JoinSessionAsync(string sessionId, string clientName, CancellationToken cancellationToken = default(CancellationToken));
    }
}
