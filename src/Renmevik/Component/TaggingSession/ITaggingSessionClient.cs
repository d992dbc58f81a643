/*
 * A joined session's client. It combines event, game and period, and game time handling with
 * connection state, session membership, activity reports and clock sync. It also keeps a two-way
 * map between shared string event ids and local long event ids.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Renmevik.Component.TaggingSession
{
    public interface ITaggingSessionClient : ITaggingEventHandler, IGamePeriodHandler, IGameTimeHandler
    {
        event ConnectionStateChangedHandler ConnectionStateChanged;

        event SessionClosedHandler SessionClosed;

        event SessionClientsChangedHandler SessionClientsChanged;

        ILogger Logger { get; set; }

        ConnectionState ConnectionState { get; }

        Task LeaveSessionAsync(CancellationToken cancellationToken = default(CancellationToken));

        Task<List<ISessionClient>> GetSessionClientsAsync(CancellationToken cancellationToken = default(CancellationToken));

        Task ReportActivityAsync(ActivityReport activity, CancellationToken cancellationToken = default(CancellationToken));

        IClock Clock { set; }

        bool IsSynchronized { get;  }

        Task<Tuple<long,long>> GetSessionTimeAsync(CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Map entries pair a shared serverId string with a local long id. The Has and lookup
        /// methods read either direction, and Remove returns a bool.
        /// </summary>
        void AddSharedToLocalEventMap(string serverId, long localId);

        bool HasLocalEventInMap(long localId);
        string SharedIdForLocalEventId(long eventId);

        bool HasSharedEventInMap(string serverId);
        long LocalIdForSharedEventId(string serverEventId);

        bool RemoveSharedToLocalEventMap(string serverEventId);
    }
}
