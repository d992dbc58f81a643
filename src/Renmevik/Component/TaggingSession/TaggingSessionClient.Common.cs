/*
 * Holds the connection and session state that every part of TaggingSessionClient shares, and
 * implements joining, leaving, listing clients and reporting activity through the gRPC proxy.
 * JoinSessionAsync must run first, because it creates the proxy and stores the registration token
 * that every later request carries. Most methods return null or do nothing while the proxy is
 * null. Connection state changes go through the ConnectionState setter from the notification,
 * reconnection and leave paths alike. Assigning Clock restarts the clock-offset estimation that
 * the time-converting methods in the other files depend on.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Grpc.Core;
using TaggingSessionService;

namespace Renmevik.Component.TaggingSession
{

    internal partial class TaggingSessionClient : ITaggingSessionClient, ITaggingEventHandler, IGamePeriodHandler, IGameTimeHandler
    {
        public event ConnectionStateChangedHandler ConnectionStateChanged;
        public event SessionClosedHandler SessionClosed;
        public event SessionClientsChangedHandler SessionClientsChanged;
        private string m_serviceEndPoint;
        private TaggingSessionClientProxy m_serviceClient;
        private string m_registrationToken;
        /// <summary>
        /// Cancelled by LeaveSessionAsync when the connection is Broken, which stops a pending
        /// ScheduleReconnection delay; it is only created here, so once cancelled every later
        /// scheduled reconnection sees it already cancelled.
        /// </summary>
        private CancellationTokenSource m_cancelReconnectTokenSource = new CancellationTokenSource();

        private string m_sessionId;
        private string m_clientName;
        private ConnectionState m_connectionState;
        private const int m_reconnectionInterval = 15 * 1000; // in ms, i.e. 15 sec

        /// <summary>
        /// Maps a server event id to a local event id; keys are unique, while nothing prevents two
        /// keys from sharing one local id.
        /// </summary>
        private Dictionary<string, long> m_serverToLocalEventId = new Dictionary<string, long>();

        private CancellationTokenSource m_cancelClockSynchronizationTokenSource;
        private IClock m_clock;
        /// <summary>
        /// Ring buffer of (local time before request, local time after reply, server time) samples,
        /// written at m_samplingIndex % samplingWindow.
        /// </summary>
        private Tuple<long, long, long>[] m_timeSamples = new Tuple<long, long, long>[samplingWindow];
        private object m_clockSynchronizationLock = new object();
        /// <summary>
        /// long.MinValue means "not synchronized"; IsSynchronized,
        /// ThrowExceptionOnInvalidClockState and the time conversions all test for it.
        /// </summary>
        private long m_tsOffset = long.MinValue; // offset between server time service and system clock
        /// <summary>
        /// Server ticks per second, copied from each GetSessionTimeAsync reply; -1 until the first
        /// reply arrives.
        /// </summary>
        private long m_scaleServer = -1;
        /// <summary>
        /// Counts samples added since the last reset without wrapping; while below samplingWindow
        /// it also tells how many buffer slots hold data.
        /// </summary>
        private int m_samplingIndex;
        private static int samplingWindow = 20;

        internal TaggingSessionClient(string endpoint, string clientName)
        {
            ConnectionState = ConnectionState.Disconnected;
            m_serviceEndPoint = endpoint;
            m_clientName = clientName;
            Logger = new ConsoleLogger();
        }

        public ILogger Logger { get; set; }

        public ConnectionState ConnectionState
        {
            get => m_connectionState;
            set
            {
                // Assigning the current state again logs nothing and raises no event.
                if (m_connectionState == value) return;

                m_connectionState = value;
                Logger?.LogInfo($"TaggingSessionClient - Connection state is now {m_connectionState}");
                ConnectionStateChanged?.Invoke(this, m_connectionState);
            }
        }

        public IClock Clock
        {
            set
            {
                if (m_clock == null)
                    Logger?.LogVerbose($"TaggingSessionClient - A clock has been assigned - starting clock synchronization");
                else
                    Logger?.LogVerbose($"TaggingSessionClient - A new clock has been assigned - re-initialization clock synchronization");

                m_clock = value;
                // Cancelling first drops the old round chain and clears the offset, so samples
                // taken against the previous clock never mix with the new one. If no proxy exists
                // yet, the first round returns at once and schedules nothing, so the clock needs
                // assigning after JoinSessionAsync.
                CancelAndResetClockSynchronization();
                LaunchClockSynchronization();
            }
        }

        public bool IsSynchronized => m_tsOffset != long.MinValue;

        public async Task LeaveSessionAsync(CancellationToken cancellationToken = default)
        {
            CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);

            try
            {
                if (ConnectionState == ConnectionState.Connected)
                {
                    // Disconnecting is set before the RPC so that, when the server ends the
                    // notification stream, ListenToNotificationStream resolves to Disconnected
                    // instead of Broken and schedules no reconnection.
                    ConnectionState = ConnectionState.Disconnecting;
                    await m_serviceClient.LeaveSessionAsync(new rpcRegistrationToken(m_registrationToken), callOptions);
                }
                else if (ConnectionState == ConnectionState.Broken)
                {
                    // A Broken connection has no live stream to leave; cancelling the token stops
                    // the pending reconnection delay.
                    m_cancelReconnectTokenSource.Cancel();
                }

                // In any case, set the state to Disconnected
                ConnectionState = ConnectionState.Disconnected;
            }
            catch (Exception ex)
            {
                ConnectionState = ConnectionState.Disconnected;
                Logger?.LogError($"TaggingSessionClient - Failed to leave the tagging session {m_sessionId}", ex);
            }

            if (m_serviceClient != null)
            {
                try
                {
                    await m_serviceClient.ShutdownAsync();
                }
                catch
                {
                    // Ignore network errors and proceed cleanup (set reference to null)
                }
                // With the proxy null, the request methods return early, ReconnectAsync does
                // nothing and the clock rounds stop at their next check.
                m_serviceClient = null;
            }

        }

        internal async Task JoinSessionAsync(string sessionId, CancellationToken cancellationToken = default)
        {
            // Kept for log messages and for ReconnectAsync, which rejoins this same session to
            // renew the token.
            m_sessionId = sessionId;

            try
            {
                // Returns the existing proxy if there is one, so a rejoin during reconnection
                // keeps the same channel.
                m_serviceClient = CreateServiceClient();
                rpcRegistrationRequest request = new rpcRegistrationRequest
                {
                    ClientInformation = new rpcClientInformation(m_clientName, TaggingSessionServiceImp.Version),
                    SessionId = m_sessionId
                };
                CallOptions options = new CallOptions(cancellationToken: cancellationToken);
                // Replaces any earlier token; the stream subscription and every request after this
                // use the new one.
                m_registrationToken = (await m_serviceClient.JoinSessionAsync(request, options)).Value;
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to join the tagging session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }
        }

        public async Task<List<ISessionClient>> GetSessionClientsAsync(CancellationToken cancellationToken = default)
        {
            List<ISessionClient> scList = new List<ISessionClient>();

            // Without a proxy the result is null rather than an empty list.
            if (m_serviceClient == null) return null;

            try
            {
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                rpcSessionClients rpcClients = await m_serviceClient.GetSessionClientsAsync(new rpcRegistrationToken(m_registrationToken), callOptions);

                foreach (rpcSessionClient client in rpcClients.ClientList)
                {
                    SessionClient sc = new SessionClient(client.Id, client.Information.Name, client.IsSubscribed);
                    sc.Activity = DataConversion.FromGrpc(client.Activity);
                    scList.Add(sc);
                }
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to retrieve client list for session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }

            return scList;
        }

        public async Task ReportActivityAsync(ActivityReport activity, CancellationToken cancellationToken = default)
        {
            // Without a proxy the report is dropped without an error.
            if (m_serviceClient == null) return;

            try
            {
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                rpcReportActivityRequest request = new rpcReportActivityRequest
                {
                    RegistrationToken = m_registrationToken,
                    Activity = DataConversion.ToGrpc(activity)
                };
                await m_serviceClient.ReportActivityAsync(request, callOptions);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to report activity for session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }
        }
    }
}
