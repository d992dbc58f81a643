/*
 * Implements the gRPC tagging-session service, held entirely in memory. Clients create or join
 * sessions, then record tagging events, games, periods, game clocks and filters in them, and
 * receive pushed notifications about other clients' changes. m_taggingSessions maps each session
 * id to its data, each session keeps its clients keyed by registration token, and
 * m_serviceLevelListeners holds streams that watch the session list. Most session-scoped calls
 * resolve the caller's token to a session under globalLock, work under that session's SessionLock,
 * then fan out a notification, usually on a delayed continuation. A closed session stops being
 * advertised and is dropped only once none of its clients is subscribed.
 */
using Renmevik.Component.TaggingSession;
using Grpc.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TaggingSessionService
{
    /// <summary>
    /// All service state lives in instance fields, so sessions are shared only between calls served
    /// by the same instance. gRPC dispatches calls concurrently, which is why every shared
    /// collection here is touched only under globalLock or under a session's SessionLock.
    /// </summary>
    public class TaggingSessionServiceImp : rpcTaggingSessionService.rpcTaggingSessionServiceBase
    {
        /// <summary>
        /// Streams opened by SubscribeToService, guarded by globalLock. Entries are added and
        /// removed only inside SubscribeToService, so a listener that was unsubscribed after a
        /// failed send stays in this list until its own call gets past KeepSubscribed.
        /// </summary>
        private List<ServiceSubscription> m_serviceLevelListeners = new List<ServiceSubscription>();
        /// <summary>
        /// Maps session id to session data, guarded by globalLock. Closed sessions remain here with
        /// Advertised false until ClearSessionOnCondition finds no subscribed client, so the
        /// registration tokens of a closed session keep resolving until then.
        /// </summary>
        private Dictionary<string, TaggingSessionData> m_taggingSessions = new Dictionary<string, TaggingSessionData>();
        /// <summary>
        /// Guards both collections above and also membership of every session's Clients dictionary,
        /// because token lookups scan all sessions' clients under this lock alone. Code that holds
        /// both locks takes SessionLock first and this one inside it. C# lock is reentrant, so
        /// helpers that take globalLock again while it is already held do not block.
        /// </summary>
        private object globalLock = new object();
        /// <summary>
        /// Defaults to console output. Logger may be replaced or set to null, which is why every
        /// call site goes through ?. ; subscriptions and clients are handed the logger current at
        /// the moment they are created.
        /// </summary>
        private ILogger m_logger = new ConsoleLogger();
        /// <summary>
        /// Ten million ticks per second. Used as the Scale of session time and to convert a
        /// correction expressed in ticks into game-time units in CorrectGameTime.
        /// </summary>
        const long gTicksPerSecond = TimeSpan.TicksPerSecond;

        public ILogger Logger { get { return m_logger; } set { m_logger = value; } }

        /// <summary>
        /// A new Version object is built on every read, so compare it by value rather than by
        /// reference.
        /// </summary>
        public static System.Version Version { get { return new System.Version(1, 0); } }

        public static int RecommendedPort { get { return 50055; } }

        // pings for service presence
        public override Task<rpcEmpty> IsReachable(rpcEmpty request, ServerCallContext context)
        {
            // Does no work and touches no state, so a reply proves only that the server accepts
            // calls.
            return Task.FromResult(new rpcEmpty());
        }

        // creates a new session with name and description
        public override Task<rpcSessionId> CreateTaggingSession(rpcSessionInformation request, ServerCallContext context)
        {
            rpcSessionId sessionId;
            // Session data is built from the request before the lock is taken; only choosing the
            // id and inserting it need to be serialized with other calls.
            var sessionData = new TaggingSessionData(request);
            lock (globalLock)
            {
                // A client may propose its own id, which is honoured only when non-empty and not
                // already taken. For example, a request for an existing id 'A' silently gets a
                // generated id instead of an error, so callers must use the returned id rather
                // than the one they sent.
                if (!string.IsNullOrEmpty(request.SessionId) && !m_taggingSessions.ContainsKey(request.SessionId))
                    sessionId = new rpcSessionId(request.SessionId);
                else
                    sessionId = new rpcSessionId();
                Logger?.LogInfo($"A new session has been created. Name: '{request.Name}' Description: '{request.Description}' ('{sessionId.Value}')");

                // Dictionary.Add throws on a duplicate key, so a generated id must not match an
                // existing one; the check above guards only caller-chosen ids against that.
                m_taggingSessions.Add(sessionId.Value, sessionData);
                // Queued while globalLock is still held. The notification runs later on the thread
                // pool and takes globalLock itself, so it cannot run its body before this
                // insertion is visible.
                NotifyAvailableSessionsChange();
            }

            return Task.FromResult(sessionId);
        }

        // closes a tagging session, all client and server connections will automatically be shut down
        public override Task<rpcEmpty> CloseTaggingSession(rpcSessionId request, ServerCallContext context)
        {
            var sessionId = request.Value;

            Logger?.LogInfo($"The session '{sessionId}' has been closed and will not be advertised anymore");

            lock (globalLock)
            {
                // Closing an unknown or already released id is not an error; the call still
                // answers with an empty reply, and the log line above is written either way.
                if (!m_taggingSessions.ContainsKey(sessionId))
                    return Task.FromResult(new rpcEmpty());

                // Clearing Advertised hides the session from listings and blocks new JoinSession
                // calls, but existing registration tokens still resolve, so joined clients can
                // keep working with it.
                m_taggingSessions[sessionId].Advertised = false;
                // If no client is subscribed, the session is removed right here. The delayed
                // NotifySessionClosed then finds no session and sends nothing, which loses no one
                // since nobody was listening. Otherwise the session stays until its last
                // subscriber leaves.
                ClearSessionOnCondition(sessionId);
                // Queued after ClearSessionOnCondition has run; both queued notifications execute
                // only once this lock is released.
                NotifySessionClosed(sessionId);
                NotifyAvailableSessionsChange();
            }

            return Task.FromResult(new rpcEmpty());
        }

        // gets a list of tagging sessions currently open
        public override Task<rpcTaggingSessions> GetAvailableTaggingSessions(rpcEmpty request, ServerCallContext context)
        {
            // Returns only advertised sessions; closed sessions still waiting for their
            // subscribers to leave are not listed.
            return Task.FromResult(AvailableTaggingSessionsToRpc());
        }

        // adds an interested client to the service notification subscription list
        public override Task SubscribeToService(rpcSubscriptionToken request, IServerStreamWriter<rpcServiceNotification> responseStream, ServerCallContext context)
        {
            ServiceSubscription listener;
            lock (globalLock)
            {
                // The token is compared against every current listener and a duplicate is rejected
                // with InvalidArgument before anything is added, so one token maps to at most one
                // live stream.
                foreach (ServiceSubscription subscription in m_serviceLevelListeners)
                {
                    if (subscription.SubscriptionToken == request.Value)
                    {
                        var statusDetail = "Subscription token is already in use";
                        var errorMessage = $"Subscription token {request.Value} is already in use in method 'SubscribeToService'";
                        var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                        LogException(rpcException, "SubscribeToService", LogVerbosity.Warning);
                        throw rpcException;
                    }
                }

                // Adding inside the same lock as the duplicate check keeps two concurrent calls
                // with the same token from both passing it.
                listener = new ServiceSubscription(request.Value, responseStream, m_logger);
                m_serviceLevelListeners.Add(listener);
            }

            // Blocks this handler until the connected message has been attempted.
            // NotifyServiceConnected catches its own exceptions, so Wait does not throw for a
            // failed send.
            NotifyServiceConnected(listener).Wait();
            // The handler stays here while the stream is in use; NotifyAvailableSessionsChange
            // pushes session-list updates to it in the meantime. Everything after this line treats
            // its return as the end of the subscription.
            listener.Subscription.KeepSubscribed();

            lock (globalLock)
            {
                // The listener leaves the list only here, once its own call is ending, whichever
                // path ended the subscription.
                if (m_serviceLevelListeners.Contains(listener))
                    m_serviceLevelListeners.Remove(listener);
            }

            // All the work above ran synchronously, so a completed task is returned; the response
            // stream ends when this handler returns.
            return Task.CompletedTask;
        }

        // remove all subscriptions to notification able calls
        public override Task<rpcEmpty> UnsubscribeFromService(rpcSubscriptionToken request, ServerCallContext context)
        {
            ServiceSubscription subscription = null;
            lock (globalLock)
            {
                // The first listener with the token is taken; SubscribeToService refuses duplicate
                // tokens, so there is at most one.
                foreach (ServiceSubscription subs in m_serviceLevelListeners)
                    if (subs.SubscriptionToken == request.Value)
                    {
                        subscription = subs;
                        break;
                    }
            }
            // Unsubscribe is called outside globalLock. The listener is removed from
            // m_serviceLevelListeners by the SubscribeToService call that owns it, not here. An
            // unknown token is ignored and still gets an empty reply.
            if (subscription != null)
                subscription.Subscription.Unsubscribe();

            return Task.FromResult(new rpcEmpty());
        }

        // registers a client (using basic info) to a session, returns session rpc error if does not exist
        public override Task<rpcRegistrationToken> JoinSession(rpcRegistrationRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;

            lock (globalLock)
            {
                sessionId = request.SessionId;
                // Joining needs the session to exist and still be advertised. Clients of a closed
                // session keep their tokens, but no new client can join it; both cases give the
                // same InvalidArgument error.
                if (!m_taggingSessions.ContainsKey(sessionId) || !m_taggingSessions[sessionId].Advertised)
                {
                    var statusDetail = "Invalid session id while attempting to register";
                    var errorMessage = $"Cannot join session '{sessionId}'. The session can not be found or is not advertised anymore";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "JoinSession", LogVerbosity.Warning);
                    throw rpcException;
                }

                // The reference is kept after globalLock is released so the following steps can
                // lock the session object itself.
                taggingSession = m_taggingSessions[sessionId];
            }

            // create a session client
            var sessionClient = new SessionClient(m_logger);
            // The caller's information is stored as given; it is what other clients see in
            // client-list replies and notifications.
            sessionClient.ClientInformation = request.ClientInformation;

            // create a unique token
            var token = new rpcRegistrationToken();

            // Session lock first, global lock inside: the order used wherever both are held.
            // Dictionary.Add throws if the generated token is already a key in this session.
            lock (taggingSession.SessionLock)
            {
                // the client lists are also read under globalLock, by the registration token lookups
                lock (globalLock)
                {
                    taggingSession.Clients.Add(token.Value, sessionClient);
                }
            }

            Logger?.LogInfo($"Client '{request.ClientInformation.Name}' has joined session '{sessionId}' with registration token {token.Value}");

            // notify other clients of new client
            NotifySessionClientsChanged(sessionId);

            // return token
            return Task.FromResult(token);
        }

        // removes client from client list
        public override Task<rpcEmpty> LeaveSession(rpcRegistrationToken request, ServerCallContext context)
        {
            // Unknown tokens are ignored: RemoveClientFromSession returns quietly when the token
            // maps to no session, so leaving twice is harmless.
            var registrationToken = request.Value;

            RemoveClientFromSession(registrationToken);

            return Task.FromResult(new rpcEmpty());
        }

        // returns client list of current session linked to registration token
        public override Task<rpcSessionClients> GetSessionClients(rpcRegistrationToken request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;

            lock (globalLock)
            {
                // RegistrationTokenToSessionId takes globalLock again; since lock is reentrant
                // this nested acquisition succeeds. It yields null for a token found in no
                // session, which the check below turns into InvalidArgument. The same lookup opens
                // every token-based call below.
                sessionId = RegistrationTokenToSessionId(request.Value);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.Value}' is invalid in method 'GetSessionClients'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "GetSessionClients", LogVerbosity.Warning);
                    throw rpcException;
                }
                // The indexer cannot miss: the id was found by scanning m_taggingSessions under
                // this same lock.
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // SessionClientsToRpc takes globalLock inside this session lock, keeping the
                // session-then-global order, and builds the list from the live Clients dictionary.
                return Task.FromResult(SessionClientsToRpc(sessionId));
            }
        }

        /// <summary>
        /// No token check is made here; any caller gets the server clock.
        /// </summary>
        public override Task<rpcSessionTime> GetSessionTime(rpcRegistrationToken request, ServerCallContext context)
        {
            var sessionTime = new rpcSessionTime();
            // Ticks elapsed in UTC since a fixed reference instant. With Scale at 10,000,000 ticks
            // per second, a Time of 36,000,000,000 reads as 3600 seconds after that instant.
            sessionTime.Time = DateTime.UtcNow.Ticks - new DateTime(2019, 11, 06).Ticks;
            // Scale lets clients turn Time into seconds as Time / Scale without knowing the tick
            // unit.
            sessionTime.Scale = gTicksPerSecond;

            return Task.FromResult(sessionTime);
        }

        // attempts to add an event to the session, if the client isn't registered in the session an error is returned, returns an id that can be used later to identify the event
        public override Task<rpcTaggingEventId> AddTaggingEvent(rpcAddEventRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'AddTaggingEvent'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "AddTaggingEvent", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // Only EventInformation comes from the client. The id in the reply is the Id the
                // new rpcTaggingEvent carries, so clients must use the returned id for later
                // updates or removals.
                var taggingEvent = new rpcTaggingEvent { EventInformation = request.EventInformation };

                // RegistrationTokenToClientName takes globalLock inside the session lock, the same
                // order JoinSession uses.
                Logger?.LogVerbose($"Client '{RegistrationTokenToClientName(request.RegistrationToken)}' has added an event '{request.EventInformation.Label}' ({request.EventInformation.CueIn} --> {request.EventInformation.CueOut})");

                // Events are appended in arrival order, not sorted by CueIn; GetTaggingEvents
                // filters the whole list, so order does not affect its result.
                taggingSession.TaggingEvents.Add(taggingEvent);

                // The originator is passed so that it is skipped in the fan-out, since it already
                // has the event id from this reply. If the token no longer maps to a client, null
                // is passed and every subscribed client is notified.
                NotifyEventAdded(sessionId, taggingEvent, RegistrationTokenToClient(request.RegistrationToken));
                
                // The reply is built inside the lock, so the event is already stored when the
                // client gets its id.
                return Task.FromResult(new rpcTaggingEventId { Value = taggingEvent.Id });
            }
        }

        // removes a specified event if it exists in the session from its id
        public override Task<rpcEmpty> RemoveTaggingEvent(rpcIdentifyEventRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'RemoveTaggingEvent'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "RemoveTaggingEvent", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            rpcTaggingEvent taggingEvent = null;
            lock (taggingSession.SessionLock)
            {
                // Find gives the first event with the id, or null. A missing id is not an error
                // here, unlike in UpdateTaggingEvent and GetTaggingEvent.
                taggingEvent = taggingSession.TaggingEvents.Find(x => x.Id == request.EventId);

                if (taggingEvent != null)
                    taggingSession.TaggingEvents.Remove(taggingEvent);
            }

            // Logged whether or not an event was actually removed.
            Logger?.LogVerbose($"Client '{RegistrationTokenToClientName(request.RegistrationToken)}' has removed the event with id {request.EventId}");
            
            // Only a real removal is broadcast, so removing an unknown id sends nothing to other
            // clients.
            if (taggingEvent != null)
                NotifyEventRemoved(sessionId, request.EventId, RegistrationTokenToClient(request.RegistrationToken));
            
            return Task.FromResult(new rpcEmpty());
        }

        // updates the information of an existing event
        public override Task<rpcEmpty> UpdateTaggingEvent(rpcUpdateEventRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'UpdateTaggingEvent'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "UpdateTaggingEvent", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            rpcTaggingEvent taggingEvent = null;
            lock (taggingSession.SessionLock)
            {
                // The lookup uses the id inside the supplied event. Only EventInformation is
                // replaced, so the stored event keeps its Id and its object identity, and
                // references already handed out see the new information.
                taggingEvent = taggingSession.TaggingEvents.Find(x => x.Id == request.TaggingEvent.Id);

                if (taggingEvent != null)
                    taggingEvent.EventInformation = request.TaggingEvent.EventInformation;
            }

            // Logging and notification happen after the session lock is released; the label and
            // cues logged are read from the stored event and may already reflect a later update.
            if (taggingEvent != null)
            {
                Logger?.LogVerbose($"Client '{RegistrationTokenToClientName(request.RegistrationToken)}' has updated the event '{taggingEvent.EventInformation.Label}' ({taggingEvent.EventInformation.CueIn} --> {taggingEvent.EventInformation.CueOut})");

                // Other clients receive the event object from the request rather than the stored
                // one; at this point both carry the same Id and the same new information.
                NotifyEventUpdated(sessionId, request.TaggingEvent, RegistrationTokenToClient(request.RegistrationToken));
                return Task.FromResult(new rpcEmpty());
            }
            else
            {
                // An unknown id is reported as InvalidArgument after the lock is released, with
                // the caller's name added to the log line.
                var statusDetail = "Invalid specified event Id";
                var errorMessage = $"The specified event Id {request.TaggingEvent.Id} can not be found in method 'UpdateTaggingEvent'";
                var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                LogException(rpcException, "UpdateTaggingEvent", LogVerbosity.Warning, request.RegistrationToken);
                throw rpcException;
            }
        }

        // returns the current version of the specified event
        public override Task<rpcTaggingEvent> GetTaggingEvent(rpcIdentifyEventRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'GetTaggingEvent'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "GetTaggingEvent", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // Returns from inside the lock when found; the unnamed block below runs only when
                // no event has the id.
                var taggingEvent = taggingSession.TaggingEvents.Find(x => x.Id == request.EventId);

                if (taggingEvent != null)
                    return Task.FromResult(taggingEvent);
            }

            {
                var statusDetail = "Invalid specified event Id";
                var errorMessage = $"The specified event Id {request.EventId} can not be found in method 'GetTaggingEvent'";
                var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                LogException(rpcException, "GetTaggingEvent", LogVerbosity.Warning, request.RegistrationToken);
                throw rpcException;
            }
        }

        // streams the events whose start lies within the requested bounds
        public async override Task GetTaggingEvents(rpcGetEventsRequest request, IServerStreamWriter<rpcTaggingEvent> responseStream, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'GetTaggingEvents'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "GetTaggingEvents", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            List<rpcTaggingEvent> sessionEvents = null;
            lock (taggingSession.SessionLock)
            {
                // Both bounds are inclusive and only CueIn is tested. With bounds 100 to 200, an
                // event with CueIn 200 and CueOut 500 is sent, while one with CueIn 99 and CueOut
                // 150 is not.
                Predicate<rpcTaggingEvent> sessionEventsFilter = x => ((x.EventInformation.CueIn >= request.LowerBound) && (x.EventInformation.CueIn <= request.UpperBound));
                // The matches are copied out under the lock because C# forbids await inside a lock
                // block; the stream writes below then run without SessionLock, against this
                // snapshot, so later changes to TaggingEvents do not affect them.
                sessionEvents = new List<rpcTaggingEvent>(taggingSession.TaggingEvents.FindAll(sessionEventsFilter));
            }
            
            // send back
            foreach (var sessionEvent in sessionEvents)
                await responseStream.WriteAsync(sessionEvent); 
        }

        // replies with game id or an error if a game can not be started or the client isn't registered on a session
        public override Task<rpcGameId> InitiateGame(rpcInitiateGameRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'InitiateGame'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "InitiateGame", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // fail if there is already a game running
                if (taggingSession.RunningGame != null)
                {
                    var statusDetail = "Invalid operation for current state";
                    var errorMessage = $"A game is currently running and a new game cannot be started before ending the current one in method 'InitiateGame'";
                    var rpcException = new RpcException(new Status(StatusCode.FailedPrecondition, errorMessage), statusDetail);
                    LogException(rpcException, "InitiateGame", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // fail if there has been a game before requested start time
                var lastGame = taggingSession.Games.LastOrDefault();
                // Games are appended only here and only while none is running, so the last game
                // has already been ended and has a real CueOut. A start equal to that CueOut is
                // allowed: after a game ended at 5000, a start at 5000 is accepted and 4999 is
                // rejected.
                if (lastGame != null && request.Time < lastGame.CueOut)
                {
                    var statusDetail = "Invalid time argument";
                    var errorMessage = $"You can not start a game at a time that overlaps with other games in method 'InitiateGame'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "InitiateGame", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // create and store a new game
                var game = new rpcGame { CueIn = request.Time, CueOut = -1 };
                // CueOut stays -1 until EndGame sets it. The same object is appended to Games and
                // set as RunningGame, so a change through either reference shows in both.
                taggingSession.Games.Add(game);
                taggingSession.RunningGame = game;

                // notify through subscription
                NotifyGameInitiated(sessionId, game.Id, game.CueIn, RegistrationTokenToClient(request.RegistrationToken));

                // return actual game id
                return Task.FromResult(new rpcGameId(game.Id));
            }
        }

        // replies with nothing if it was successful, or an error if the client isn't registered on a session
        public override Task<rpcEmpty> EndGame(rpcEndGameRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'EndGame'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "EndGame", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // fail if there is nothing to end
                if (taggingSession.RunningGame == null)
                {
                    var statusDetail = "Invalid operation for current state";
                    var errorMessage = $"No game is currently running and a therefore cannot be ended in method 'EndGame'";
                    var rpcException = new RpcException(new Status(StatusCode.FailedPrecondition, errorMessage), statusDetail);
                    LogException(rpcException, "EndGame", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // fail if we are trying to stop before the game actually began
                var game = taggingSession.RunningGame;
                // Ending at exactly CueIn is accepted and gives a zero-length game.
                if (request.Time < game.CueIn)
                {
                    var statusDetail = "Invalid time argument";
                    var errorMessage = $"You can not end a game at a time preceding its start time in method 'EndGame'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "EndGame", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // set game ending time, and clear running game
                if (taggingSession.RunningPeriod != null)
                {
                    // A period still running is closed at the game's end time first, so
                    // RunningPeriod never stays set after its game ends. Its PeriodEnded
                    // notification is queued before GameEnded.
                    var period = taggingSession.RunningPeriod;
                    period.CueOut = request.Time;
                    taggingSession.RunningPeriod = null;
                    NotifyPeriodEnded(sessionId, period.Id, period.CueOut, RegistrationTokenToClient(request.RegistrationToken));
                }
                // With RunningGame cleared, InitiatePeriod now fails and InitiateGame is allowed
                // again, for any start time from this CueOut on.
                game.CueOut = request.Time;
                taggingSession.RunningGame = null;

                // notify through subscription
                NotifyGameEnded(sessionId, game.Id, game.CueOut, RegistrationTokenToClient(request.RegistrationToken));

                // respond
                return Task.FromResult(new rpcEmpty());
            }
        }

        // replies with nothing if it was successful, or an error if the client isn't registered on a session
        public override Task<rpcEmpty> AnnotateGame(rpcAnnotateGameRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'AnnotateGame'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "AnnotateGame", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // attempt to find the requested game
                var game = taggingSession.Games.Find(x => x.Id == request.GameId);
                // Any game, running or ended, can be annotated; the lookup covers every game of
                // the session. The metadata set below replaces the previous value rather than
                // merging into it.
                if (game == null)
                {
                    var statusDetail = "Invalid game Id";
                    var errorMessage = $"The requested game could not be found in method 'AnnotateGame'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "AnnotateGame", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // apply changes and respond
                game.Metadata = request.Metadata;

                // notify through subscription
                NotifyGameAnnotated(sessionId, game.Id, game.Metadata, RegistrationTokenToClient(request.RegistrationToken));

                // Replies after the notification has been queued; the annotating client is
                // excluded from it.
                return Task.FromResult(new rpcEmpty());
            }
        }

        // replies with running game id if there is one, or an error if the client isn't registered on a session
        public override Task<rpcGameId> GetRunningGameId(rpcRegistrationToken request, ServerCallContext context)
        {
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.Value);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.Value}' is invalid in method 'GetRunningGameId'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "GetRunningGameId", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            lock (taggingSession.SessionLock)
            {
                // Having no running game is an ordinary answer, rpcGameId.Invalid, not an error;
                // only an unknown token fails.
                if (taggingSession.RunningGame == null)
                    return Task.FromResult(rpcGameId.Invalid);

                return Task.FromResult(new rpcGameId(taggingSession.RunningGame.Id));
            }
        }

        // replies with the requested game or an error if it can not be found or the client isn't registered on a session
        public override Task<rpcGame> GetGame(rpcGetGameRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'GetGame'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "GetGame", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // attempt to find the requested game
                var game = taggingSession.Games.Find(x => x.Id == request.GameId);
                // Searches all games of the session, including ended ones; an unknown id gives
                // InvalidArgument.
                if (game == null)
                {
                    var statusDetail = "Invalid game Id";
                    var errorMessage = $"The requested game could not be found in method 'GetGame'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "GetGame", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                return Task.FromResult(game);
            }
        }

        // replies with period id or an error if the client isn't registered on a session
        public override Task<rpcPeriodId> InitiatePeriod(rpcInitiatePeriodRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'StartPeriod'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "StartPeriod", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // fail there no game is currently running
                if (taggingSession.RunningGame == null)
                {
                    var statusDetail = "Invalid operation for current state";
                    var errorMessage = $"No game is currently running which is mandatory to start a period in method 'StartPeriod'";
                    var rpcException = new RpcException(new Status(StatusCode.FailedPrecondition, errorMessage), statusDetail);
                    LogException(rpcException, "StartPeriod", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // fail if there already is a running period
                if (taggingSession.RunningPeriod != null)
                {
                    var statusDetail = "Invalid operation for current state";
                    var errorMessage = $"A period is already running in method 'StartPeriod'";
                    var rpcException = new RpcException(new Status(StatusCode.FailedPrecondition, errorMessage), statusDetail);
                    LogException(rpcException, "StartPeriod", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // fail if we are trying to start before the game running
                var game = taggingSession.RunningGame;
                // The checks run in turn: a game must be running, no period may be running, and
                // the start may not precede the game's CueIn.
                if (request.Time < game.CueIn)
                {
                    var statusDetail = "Invalid time argument";
                    var errorMessage = $"You can not start a period at a time preceding the start time of the game in method 'StartPeriod'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "StartPeriod", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // fail if we are starting a period before the end of the previous one
                var previousPeriod = game.Periods.LastOrDefault();
                // Only the last period of this game is checked, since this rule makes each new
                // period start no earlier than the end of the one before. After a period ended at
                // 3000, a start at 2999 is rejected and 3000 accepted; a game's first period only
                // has to start at or after the game's CueIn.
                if (previousPeriod != null && request.Time < previousPeriod.CueOut)
                {
                    var statusDetail = "Invalid time argument";
                    var errorMessage = $"You can not start a period at a time preceding the end of the last period in method 'StartPeriod'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "StartPeriod", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // create and store a new period
                var period = new rpcPeriod(taggingSession.RunningGame.Id) { CueIn = request.Time, CueOut = -1 };
                // The period id is built from the running game's id, which AnnotatePeriod and
                // GetPeriod later use to find the game before the period. CueOut stays -1 until
                // EndPeriod or EndGame sets it.
                game.Periods.Add(period);
                taggingSession.RunningPeriod = period;

                // notify through subscription
                NotifyPeriodInitiated(sessionId, period.Id, period.CueIn, RegistrationTokenToClient(request.RegistrationToken));

                // return actual period id
                return Task.FromResult(period.Id);
            }                
        }  

        // replies with nothing if it was successful, or an error if the client isn't registered on a session
        public override Task<rpcEmpty> EndPeriod(rpcEndPeriodRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'EndPeriod'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "EndPeriod", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // fail if no period is currently running
                if (taggingSession.RunningPeriod == null)
                {
                    var statusDetail = "Invalid operation for current state";
                    var errorMessage = $"No period is currently running in method 'EndPeriod'";
                    var rpcException = new RpcException(new Status(StatusCode.FailedPrecondition, errorMessage), statusDetail);
                    LogException(rpcException, "EndPeriod", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // we should definitely always have a game running here
                if (taggingSession.RunningGame == null)
                {
                    // RunningPeriod is set only while a game is running, and EndGame clears both,
                    // so reaching this branch means broken state; it is reported as Internal
                    // rather than as a client error.
                    var statusDetail = "Internal error";
                    var errorMessage = $"The running game could not be retrieved in method 'EndPeriod'";
                    var rpcException = new RpcException(new Status(StatusCode.Internal, errorMessage), statusDetail);
                    LogException(rpcException, "EndPeriod", LogVerbosity.Error, request.RegistrationToken);
                    throw rpcException;
                }

                // fail if we are trying to stop before the period actually began
                var period = taggingSession.RunningPeriod;
                // Ending at the period's own CueIn is allowed and gives a zero-length period.
                if (request.Time < period.CueIn)
                {
                    var statusDetail = "Invalid time argument";
                    var errorMessage = $"You can not end a period at a time preceding its start time in method 'EndPeriod'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "EndPeriod", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // apply changes and respond
                period.CueOut = request.Time;
                // Clearing RunningPeriod allows the next InitiatePeriod, whose start must then be
                // at or after this CueOut.
                taggingSession.RunningPeriod = null;

                // notify through subscription
                NotifyPeriodEnded(sessionId, period.Id, period.CueOut, RegistrationTokenToClient(request.RegistrationToken));

                // respond
                return Task.FromResult(new rpcEmpty());
            }
        }
        
        // replies with nothing if it was successful, or an error if the client isn't registered on a session
        public override Task<rpcEmpty> AnnotatePeriod(rpcAnnotatePeriodRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'AnnotatePeriod'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "AnnotatePeriod", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // attempt to find the requested game
                var game = taggingSession.Games.Find(g => g.Id == request.PeriodId.ParentGameId);
                // A period id names its parent game, so the game is found first; an unknown game
                // and an unknown period within a known game give different error details.
                if (game == null)
                {
                    var statusDetail = "Invalid game Id in period Id";
                    var errorMessage = $"The specified period could not be found in method 'AnnotatePeriod'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "AnnotatePeriod", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // seek the requested period
                rpcPeriod targetPeriod = null;
                foreach (var period in game.Periods)
                {
                    // Periods are compared by their Id part only, within the one game already
                    // chosen, so equal Id parts under different games do not clash.
                    if (period.Id.Id == request.PeriodId.Id)
                    {
                        targetPeriod = period;
                        break;
                    }
                }

                // fail if the requested period could not be found
                if (targetPeriod == null)
                {
                    var statusDetail = "Invalid period Id for specified game Id";
                    var errorMessage = $"The specified period could not be retrieved in method 'AnnotatePeriod'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "AnnotatePeriod", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // apply changes and respond
                targetPeriod.Metadata = request.Metadata;

                // notify through subscription
                NotifyPeriodAnnotated(sessionId, targetPeriod.Id, targetPeriod.Metadata, RegistrationTokenToClient(request.RegistrationToken));

                // The period's metadata is replaced wholesale, and other clients receive the same
                // object through NotifyPeriodAnnotated.
                return Task.FromResult(new rpcEmpty());
            }
        }

        // replies with running period id if there is one, or an error if the client isn't registered on a session
        public override Task<rpcPeriodId> GetRunningPeriodId(rpcRegistrationToken request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.Value);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.Value}' is invalid in method 'GetRunningPeriodId'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "GetRunningPeriodId", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // Both must be set for a period to count as running; if either is missing the
                // answer is rpcPeriodId.Invalid rather than an error.
                if (taggingSession.RunningGame == null || taggingSession.RunningPeriod == null)
                    return Task.FromResult(rpcPeriodId.Invalid);

                return Task.FromResult(taggingSession.RunningPeriod.Id);
            }
        }
    
        // replies with the requested period or an error if it can not be found or the client isn't registered on a session
        public override Task<rpcPeriod> GetPeriod(rpcGetPeriodRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'GetPeriod'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "GetPeriod", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // attempt to find the requested game
                var game = taggingSession.Games.Find(g => g.Id == request.PeriodId.ParentGameId);
                // Same game-then-period lookup as AnnotatePeriod, so periods of ended games are
                // found as well.
                if (game == null)
                {
                    var statusDetail = "Invalid game Id in specified period Id";
                    var errorMessage = $"The requested game could not be found in method 'GetPeriod'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "GetPeriod", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // seek the requested period
                rpcPeriod targetPeriod = null;
                foreach (var period in game.Periods)
                {
                    if (period.Id.Id == request.PeriodId.Id)
                    {
                        targetPeriod = period;
                        break;
                    }
                }

                // fail if the requested period could not be found
                if (targetPeriod == null)
                {
                    var statusDetail = "Invalid period Id for specified game Id";
                    var errorMessage = $"The specified period could not be retrieved in method 'GetPeriod'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "GetPeriod", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // return the period
                return Task.FromResult(targetPeriod);
            }
        }
 
        // replies with game time id or an error if the client isn't registered on a session
        public override Task<rpcGameTimeId> StartGameTime(rpcStartGameTimeRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'StartGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "StartGameTime", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // fail if a game time is already running
                if (taggingSession.RunningGameTime != null)
                {
                    var statusDetail = "Invalid operation for current state";
                    var errorMessage = $"A game time is currently running and a new game time cannot be started before ending the current one in method 'StartGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.FailedPrecondition, errorMessage), statusDetail);
                    LogException(rpcException, "StartGameTime", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // create and store a new game time
                var gameTime = new rpcGameTime()
                {
                    Type = request.Type,
                    Frequency = request.Frequency,
                };
                // The caller's first time point opens the history; Pause, Resume and Stop later
                // append points whose Time may not go below the last one. No check ties a game
                // time to a running game, so game times are independent of games and periods.
                gameTime.GameTimePoints.Add(request.GameTimePoint);
                // Started is the entry state. The transitions are Started or Resumed to Paused or
                // Stopped, and Paused to Resumed.
                gameTime.State = rpcGameTimeState.Started;
                taggingSession.GameTimes.Add(gameTime);
                // The same object goes into the history list and into RunningGameTime, so every
                // later transition also updates the entry kept in GameTimes.
                taggingSession.RunningGameTime = gameTime;

                // notify through subscription
                NotifyGameTimeTransitioned(sessionId, gameTime.Id, gameTime.State, request.GameTimePoint, RegistrationTokenToClient(request.RegistrationToken));

                // return actual game time id
                return Task.FromResult(new rpcGameTimeId(gameTime.Id));
            }
        }    

        // replies with nothing if it was successful, or an error
        public override Task<rpcEmpty> PauseGameTime(rpcPauseGameTimeRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'PauseGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "PauseGameTime", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // fail there no game time is currently running
                if (taggingSession.RunningGameTime == null)
                {
                    var statusDetail = "Invalid operation for current state";
                    var errorMessage = $"No game time is currently running in method 'PauseGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.FailedPrecondition, errorMessage), statusDetail);
                    LogException(rpcException, "PauseGameTime", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // fail if the game time has already been paused or stopped
                var gameTime = taggingSession.RunningGameTime;
                // Pausing an already paused clock fails with FailedPrecondition. A stopped clock
                // never reaches this check, because StopGameTime clears RunningGameTime.
                if (gameTime.State != rpcGameTimeState.Started && gameTime.State != rpcGameTimeState.Resumed)
                {
                    var statusDetail = "Invalid operation for current state";
                    var errorMessage = $"The game time must be 'Started' or 'Resumed' in method 'PauseGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.FailedPrecondition, errorMessage), statusDetail);
                    LogException(rpcException, "PauseGameTime", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // StartGameTime adds a first point and nothing in this class removes points, so an
                // empty list means broken state and is reported as Internal.
                var lastTimePoint = gameTime.GameTimePoints.LastOrDefault();
                if (lastTimePoint == null)
                {
                    var statusDetail = "Internal inconsistency";
                    var errorMessage = $"A game time has no game time points in method 'PauseGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.Internal, errorMessage), statusDetail);
                    LogException(rpcException, "PauseGameTime", LogVerbosity.Error, request.RegistrationToken);
                    throw rpcException;
                }

                // fail if we are trying to pause at a time that had previously happened
                if (request.GameTimePoint.Time < lastTimePoint.Time)
                {
                    var statusDetail = "Invalid time argument";
                    var errorMessage = $"The time argument in game time commands must be increasing in method 'PauseGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "PauseGameTime", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // apply changes and store them
                gameTime.GameTimePoints.Add(request.GameTimePoint);
                // The client-supplied point is stored as given, GameTime included. The check above
                // only keeps Time non-decreasing, so a pause at the same Time as the last point is
                // accepted.
                gameTime.State = rpcGameTimeState.Paused;
                
                // notify through subscription
                NotifyGameTimeTransitioned(sessionId, gameTime.Id, gameTime.State, request.GameTimePoint, RegistrationTokenToClient(request.RegistrationToken));

                // respond
                return Task.FromResult(new rpcEmpty());
            }    
        }

        // replies with nothing if it was successful, or an error
        public override Task<rpcEmpty> ResumeGameTime(rpcResumeGameTimeRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'ResumeGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "ResumeGameTime", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // fail there no game time is currently running
                if (taggingSession.RunningGameTime == null)
                {
                    var statusDetail = "Invalid operation for current state";
                    var errorMessage = $"No game time is currently running in method 'ResumeGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.FailedPrecondition, errorMessage), statusDetail);
                    LogException(rpcException, "ResumeGameTime", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // fail if the game time is not paused
                var gameTime = taggingSession.RunningGameTime;
                // Only a Paused clock can be resumed; a Started or Resumed clock fails with
                // FailedPrecondition.
                if (gameTime.State != rpcGameTimeState.Paused)
                {
                    var statusDetail = "Invalid operation for current state";
                    var errorMessage = $"The game time must be 'Paused' in method 'ResumeGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.FailedPrecondition, errorMessage), statusDetail);
                    LogException(rpcException, "ResumeGameTime", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                var lastTimePoint = gameTime.GameTimePoints.LastOrDefault();
                if (lastTimePoint == null)
                {
                    var statusDetail = "Internal inconsistency";
                    var errorMessage = $"A game time has no game time points in method 'ResumeGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.Internal, errorMessage), statusDetail);
                    LogException(rpcException, "ResumeGameTime", LogVerbosity.Error, request.RegistrationToken);
                    throw rpcException;
                }

                // fail if we are trying to resume at a time that had previously happened
                if (request.Time < lastTimePoint.Time)
                {
                    var statusDetail = "Invalid time argument";
                    var errorMessage = $"The time argument in game time commands must be increasing in method 'ResumeGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "ResumeGameTime", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // apply changes and store them
                var gameTimePoint = new rpcGameTimePoint(request.Time, lastTimePoint.GameTime);
                // Unlike Pause and Stop, the resume point is built by the server from the
                // request's Time and the GameTime of the pause point, so the game clock restarts
                // from the value it was paused at. Paused at Time 1000 with GameTime 600 and
                // resumed at Time 5000, the new point is (5000, 600).
                gameTime.GameTimePoints.Add(gameTimePoint);
                // The notification below carries this server-built point, not anything taken from
                // the request beyond its Time.
                gameTime.State = rpcGameTimeState.Resumed;

                // notify through subscription
                NotifyGameTimeTransitioned(sessionId, gameTime.Id, rpcGameTimeState.Resumed, gameTimePoint, RegistrationTokenToClient(request.RegistrationToken));

                // respond
                return Task.FromResult(new rpcEmpty());
            }
        }   

        // replies with nothing if it was successful, or an error
        public override Task<rpcEmpty> StopGameTime(rpcStopGameTimeRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'StopGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "StopGameTime", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // fail there no game time is currently running
                if (taggingSession.RunningGameTime == null)
                {
                    var statusDetail = "Invalid operation for current state";
                    var errorMessage = $"No game time is currently running in method 'StopGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.FailedPrecondition, errorMessage), statusDetail);
                    LogException(rpcException, "StopGameTime", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // fail if the game time has already been paused or stopped
                var gameTime = taggingSession.RunningGameTime;
                // A paused clock cannot be stopped directly; it has to be resumed first.
                if (gameTime.State != rpcGameTimeState.Resumed && gameTime.State != rpcGameTimeState.Started)
                {
                    var statusDetail = "Invalid operation for current state";
                    var errorMessage = $"The game time must be 'Started' or 'Resumed' in method 'StopGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.FailedPrecondition, errorMessage), statusDetail);
                    LogException(rpcException, "StopGameTime", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                var lastTimePoint = gameTime.GameTimePoints.LastOrDefault();
                if (lastTimePoint == null)
                {
                    var statusDetail = "Internal inconsistency";
                    var errorMessage = $"A game time has no game time points in method 'StopGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.Internal, errorMessage), statusDetail);
                    LogException(rpcException, "StopGameTime", LogVerbosity.Error, request.RegistrationToken);
                    throw rpcException;
                }

                // fail if we are trying to stop at a time that had previously happened
                if (request.GameTimePoint.Time < lastTimePoint.Time)
                {
                    var statusDetail = "Invalid time argument";
                    var errorMessage = $"The time argument in game time commands must be increasing in method 'StopGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "StopGameTime", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // apply changes and store them
                gameTime.GameTimePoints.Add(request.GameTimePoint);
                // Stopped is recorded on the object kept in GameTimes, and RunningGameTime is
                // cleared so StartGameTime can begin a new clock; CorrectGameTime and the other
                // transitions no longer reach this one.
                gameTime.State = rpcGameTimeState.Stopped;
                taggingSession.RunningGameTime = null;
                
                // notify through subscription
                NotifyGameTimeTransitioned(sessionId, gameTime.Id, gameTime.State, request.GameTimePoint, RegistrationTokenToClient(request.RegistrationToken));

                // respond
                return Task.FromResult(new rpcEmpty());
            }
        }

        // replies with nothing if it was successful, or an error
        public override Task<rpcEmpty> CorrectGameTime(rpcCorrectGameTimeRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'CorrectGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "CorrectGameTime", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // fail there no game time is currently running
                if (taggingSession.RunningGameTime == null)
                {
                    var statusDetail = "Invalid operation for current state";
                    var errorMessage = $"No game time is currently running in method 'CorrectGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.FailedPrecondition, errorMessage), statusDetail);
                    LogException(rpcException, "CorrectGameTime", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                // DeltaTime shifts the most recent time point. Zero is a no-op that returns before
                // any further lookup and sends no notification.
                var deltaTime = request.DeltaTime;
                if (deltaTime == 0)
                    return Task.FromResult(new rpcEmpty());

                var gameTime = taggingSession.RunningGameTime;

                var lastTimePoint = gameTime.GameTimePoints.LastOrDefault();
                if (lastTimePoint == null)
                {
                    var statusDetail = "Internal inconsistency";
                    var errorMessage = $"Current game time has no time points defined in method 'CorrectGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.Internal, errorMessage), statusDetail);
                    LogException(rpcException, "CorrectGameTime", LogVerbosity.Error, request.RegistrationToken);
                    throw rpcException;
                }

                // compute corrected time point
                if (gameTime.State == rpcGameTimeState.Paused)
                {
                    // Ticks are converted to game units as deltaTime × Frequency / ticks per
                    // second: with Frequency 25 and a delta of 20,000,000 ticks, 20,000,000 × 25 /
                    // 10,000,000 gives 50. While paused, Time and GameTime move together, so the
                    // value ResumeGameTime copies from this point shifts too.
                    var deltaGameTime = deltaTime * gameTime.Frequency / gTicksPerSecond;
                    // lastTimePoint is the stored object, so the correction happens in place and
                    // GameTimes, RunningGameTime and the notification all see the modified point.
                    lastTimePoint.Time += deltaTime;
                    lastTimePoint.GameTime += deltaGameTime;
                }
                else
                {
                    // While started or resumed, only the Time of the last point moves and its
                    // GameTime is left as it was.
                    lastTimePoint.Time += deltaTime;
                }

                // notify through subscription
                NotifyGameTimeCorrected(sessionId, gameTime.Id, lastTimePoint, RegistrationTokenToClient(request.RegistrationToken));

                // respond
                return Task.FromResult(new rpcEmpty());
            }
        }
        
        // replies with running game time id if there is one, or an error if the client isn't registered on a session
        public override Task<rpcGameTimeId> GetCurrentGameTimeId(rpcRegistrationToken request, ServerCallContext context)
        {
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.Value);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.Value}' is invalid in method 'GetCurrentGameTimeId'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "GetCurrentGameTimeId", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            lock (taggingSession.SessionLock)
            {
                // No running clock answers rpcGameTimeId.Invalid. A stopped clock is never
                // returned here, because StopGameTime clears RunningGameTime.
                if (taggingSession.RunningGameTime == null)
                    return Task.FromResult(rpcGameTimeId.Invalid);

                return Task.FromResult(new rpcGameTimeId(taggingSession.RunningGameTime.Id));
            }
        }
        
        // replies with game time or an error if the client isn't registered on a session
        public override Task<rpcGameTime> GetGameTime(rpcGetGameTimeRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'GetGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "GetGameTime", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // attempt to find the requested game time
                var gameTime = taggingSession.GameTimes.Find(x => x.Id == request.GameTimeId);
                // Looks through the whole history, so stopped game times remain retrievable with
                // all their points and their final state.
                if (gameTime == null)
                {
                    var statusDetail = "Invalid game time Id";
                    var errorMessage = $"The requested game time could not be found in method 'GetGameTime'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "GetGameTime", LogVerbosity.Warning, request.RegistrationToken);
                    throw rpcException;
                }

                return Task.FromResult(gameTime);
            }
        }
        
        // attempts to add a filter to the session
        public override Task<rpcFilterId> AddFilter(rpcAddFilterRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'AddFilter'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "AddFilter", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // In this class filters are only appended, never changed or removed; the returned
                // id is the Id of the new rpcFilter.
                var filter = new rpcFilter { FilterInformation = request.FilterInformation };
                taggingSession.Filters.Add(filter);

                // NotifyFilterAdded runs inline on this thread, inside this session lock, unlike
                // the deferred event notifications; its own SessionLock acquisition is reentrant.
                NotifyFilterAdded(sessionId, filter, RegistrationTokenToClient(request.RegistrationToken));

                return Task.FromResult(new rpcFilterId { Value = filter.Id });
            }
        }

        // returns a specified filter if it exists in the session from its id
        public override Task<rpcFilter> GetFilter(rpcIdentifyFilterRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.RegistrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.RegistrationToken}' is invalid in method 'GetFilter'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "GetFilter", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // Matches on the Value inside the request's FilterId. When found it is returned
                // from inside the lock; otherwise control falls through to the error block below.
                var filter = taggingSession.Filters.Find(x => x.Id == request.FilterId.Value);

                if (filter != null)
                    return Task.FromResult(filter);
            }

            {
                var statusDetail = "Invalid specified filter Id";
                var errorMessage = $"The specified filter Id {request.FilterId.Value} can not be found in method 'GetFilter'";
                var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                LogException(rpcException, "GetFilter", LogVerbosity.Warning, request.RegistrationToken);
                throw rpcException;
            }
        }

        // returns all session filters
        public override Task<rpcGetFiltersReply> GetFilters(rpcRegistrationToken request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(request.Value);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.Value}' is invalid in method 'GetFilters'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "GetFilters", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // handle the request
            lock (taggingSession.SessionLock)
            {
                // The reply is filled under the session lock, so it reflects the Filters list at a
                // single moment.
                var reply = new rpcGetFiltersReply();
                foreach (var filter in taggingSession.Filters)
                    reply.Filters.Add(filter);

                return Task.FromResult(reply);
            }
        }

        // subscribes to getting tagging events notifications
        public override async Task SubscribeToSession(rpcRegistrationToken request, IServerStreamWriter<rpcSessionNotification> responseStream, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            string registrationToken = request.Value;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(registrationToken);
                if (string.IsNullOrEmpty(sessionId))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.Value}' is invalid in method 'SubscribeToSession'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "SubscribeToSession", LogVerbosity.Warning);
                    throw rpcException;
                }
                taggingSession = m_taggingSessions[sessionId];
            }

            // get the client
            SessionClient client;
            lock (taggingSession.SessionLock)
            {
                // The token was found in this session a moment ago, but a LeaveSession between the
                // two locks can remove it, so membership is checked again under the session lock.
                if (!taggingSession.Clients.ContainsKey(registrationToken))
                {
                    var statusDetail = "Invalid registration token";
                    var errorMessage = $"The registration token '{request.Value}' is invalid in method 'SubscribeToSession'";
                    var rpcException = new RpcException(new Status(StatusCode.InvalidArgument, errorMessage), statusDetail);
                    LogException(rpcException, "SubscribeToSession", LogVerbosity.Warning);
                    throw rpcException;
                }
                client = taggingSession.Clients[registrationToken];
            }

            // From here the call owns the client's stream: an older subscription for the token is
            // closed and replaced, Activity moves from None to Listening only (an activity already
            // reported is kept), the connected message is sent and the handler waits in
            // KeepSubscribed. Once that returns, other clients get a fresh client list, and a
            // closed session is released if this was its last subscriber.
            Logger?.LogInfo($"Client '{RegistrationTokenToClientName(registrationToken)}' has subscribed to session '{sessionId}'");

            // handle case where we restore an old subscription
            if (client.Subscription.IsSubscribed)
                client.Subscription.Unsubscribe();
            
            // subscribe by attributing the response stream
            client.Subscription.Subscribe(responseStream);

            // update client status
            if (client.Activity == rpcActivityReport.None)
                client.Activity = rpcActivityReport.Listening;

            // notify subscription was adopted
            NotifySessionConnected(client);

            // notify other clients of client list changes
            NotifySessionClientsChanged(sessionId);

            // keep communication open until subscription closes
            client.Subscription.KeepSubscribed();

            // remote disconnection detected
            Logger?.LogWarning($"Client '{RegistrationTokenToClientName(registrationToken)}' has been unsubscribed from session '{sessionId}'");

            // notify other clients of client list changes
            NotifySessionClientsChanged(sessionId);

            // close the subscription if needed and clear the session if needed
            ClearSessionOnCondition(sessionId);
        }

        // removes all subscriptions to notification able calls
        public override Task<rpcEmpty> UnsubscribeFromSession(rpcRegistrationToken request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            string registrationToken = request.Value;

            lock (globalLock)
            {
                // Unknown tokens are ignored: both lookups here answer with an empty reply instead
                // of an error, so calling this twice is harmless.
                sessionId = RegistrationTokenToSessionId(registrationToken);
                if (string.IsNullOrEmpty(sessionId))
                    return Task.FromResult(new rpcEmpty());
                taggingSession = m_taggingSessions[sessionId];
            }

            Logger?.LogInfo($"Client '{RegistrationTokenToClientName(registrationToken)}' has unsubscribed from session '{sessionId}'");

            // get the client
            SessionClient client;
            lock (taggingSession.SessionLock)
            {
                if (!taggingSession.Clients.ContainsKey(registrationToken))
                    return Task.FromResult(new rpcEmpty());
                // The client stays registered in Clients under its token; only its stream is
                // closed. LeaveSession is what removes the client.
                client = taggingSession.Clients[registrationToken];
            }

            // close the subscription if needed
            if (client.Subscription != null)
                client.Subscription.Unsubscribe();

            // notify other clients of client list changes
            NotifySessionClientsChanged(sessionId);

            // close the subscription if needed and clear the session if needed
            ClearSessionOnCondition(sessionId);

            // return
            return Task.FromResult(new rpcEmpty());
        }

        // reports a change in the client activity
        public override Task<rpcEmpty> ReportActivity(rpcReportActivityRequest request, ServerCallContext context)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            string registrationToken = request.RegistrationToken;
            lock (globalLock)
            {
                // As in UnsubscribeFromSession, an unknown token is accepted silently.
                sessionId = RegistrationTokenToSessionId(registrationToken);
                if (string.IsNullOrEmpty(sessionId))
                    return Task.FromResult(new rpcEmpty());
                taggingSession = m_taggingSessions[sessionId];
            }

            // get the client
            SessionClient client;
            lock (taggingSession.SessionLock)
            {
                if (!taggingSession.Clients.ContainsKey(registrationToken))
                    return Task.FromResult(new rpcEmpty());
                client = taggingSession.Clients[registrationToken];
            }

            // update and notify if changed
            var change = (client.Activity != request.Activity);
            // Only a real change triggers a client-list broadcast, so reporting Listening while
            // already Listening updates nothing visible. The broadcast goes to every subscribed
            // client, the reporter included.
            client.Activity = request.Activity;
            if (change)
                NotifySessionClientsChanged(sessionId);

            // return
            return Task.FromResult(new rpcEmpty());
        }

        // converts from registration token to session Id
        private string RegistrationTokenToSessionId(string clientToken)
        {
            // Tokens are not indexed, so each lookup scans every session's client dictionary and
            // its cost grows with the number of sessions. Closed sessions still held in
            // m_taggingSessions are scanned too.
            TaggingSessionData taggingSession = null;
            string ret = null;

            lock (globalLock)
            {
                foreach (KeyValuePair<string, TaggingSessionData> entry in m_taggingSessions)
                {
                    taggingSession = entry.Value;

                    // Sessions without clients are skipped; a null Clients is treated like an
                    // empty one.
                    if (taggingSession.Clients == null || taggingSession.Clients.Count == 0)
                        continue;

                    if (taggingSession.Clients.ContainsKey(clientToken))
                    {
                        // The first session holding the token wins. When none does, null is
                        // returned, which callers test with IsNullOrEmpty or a null check.
                        ret = entry.Key;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Same scan as RegistrationTokenToSessionId, but yields the client object itself or null;
        /// the notification methods use it to recognise the originator by reference.
        /// </summary>
        private SessionClient RegistrationTokenToClient(string clientToken)
        {
            TaggingSessionData taggingSession = null;

            lock (globalLock)
            {
                foreach (KeyValuePair<string, TaggingSessionData> entry in m_taggingSessions)
                {
                    taggingSession = entry.Value;

                    if (taggingSession.Clients == null || taggingSession.Clients.Count == 0)
                        continue;

                    if (taggingSession.Clients.ContainsKey(clientToken))
                        return taggingSession.Clients[clientToken];
                }
            }

            return null;
        }

        // converts from registration token to client name
        private string RegistrationTokenToClientName(string clientToken)
        {
            // Null when the token is unknown or the client has no information; string
            // interpolation turns that null into an empty name in log lines.
            return RegistrationTokenToClient(clientToken)?.ClientInformation?.Name;
        }

        // make up a new session list to reply with
        private rpcTaggingSessions AvailableTaggingSessionsToRpc()
        {
            var response = new rpcTaggingSessions();

            // Takes globalLock itself, so it works whether or not the caller already holds it; the
            // NotifyAvailableSessionsChange continuation calls it once per listener inside that
            // lock.
            lock (globalLock)
            {
                foreach (KeyValuePair<string, TaggingSessionData> entry in m_taggingSessions)
                {
                    TaggingSessionData taggingSession = entry.Value;
                    // Unadvertised sessions are closed ones waiting to be released, and are left
                    // out of the list.
                    if (!taggingSession.Advertised)
                        continue;

                    // SessionDescription is the information stored when the session was created;
                    // the id comes from the dictionary key, which may differ from the id its
                    // creator proposed.
                    var rpcSession = new rpcTaggingSession
                    {
                        SessionDescription = taggingSession.SessionInformation,
                        SessionId = new rpcSessionId(entry.Key)
                    };
                    response.Sessions.Add(rpcSession);
                }
            }

            return response;
        }

        // translates a tagging session clients to its rpc version
        private rpcSessionClients SessionClientsToRpc(string sessionId)
        {
            var response = new rpcSessionClients();

            TaggingSessionData taggingSession = null;
            lock (globalLock)
            {
                // An unknown session yields an empty list rather than an error.
                if (!m_taggingSessions.ContainsKey(sessionId))
                    return response;

                taggingSession = m_taggingSessions[sessionId];
            }

            lock (taggingSession.SessionLock)
            {
                if (taggingSession.Clients == null || taggingSession.Clients.Count == 0)
                    return response;

                foreach (var sessionClient in taggingSession.Clients.Values)
                {
                    // The registration token, which is the dictionary key, is not copied into the
                    // reply; clients are identified to each other by PublicId.
                    var clientsInfo = new rpcSessionClient
                    {
                        Id = sessionClient.PublicId,
                        Information = sessionClient.ClientInformation,
                        IsSubscribed = sessionClient.Subscription.IsSubscribed,
                        Activity = sessionClient.Activity
                    };
                    response.ClientList.Add(clientsInfo);
                }
            }

            return response;
        }

        // notifies the sessions list has changed since
        private void NotifyAvailableSessionsChange()
        {
            // Deferred to a thread-pool continuation about 5 ms later. Every caller holds
            // globalLock, and the continuation takes that lock itself, so its body runs only after
            // the caller has released it.
            Task.Delay(5).ContinueWith(arg =>
            {
                lock (globalLock)
                {
                    // Walks the list by index so the catch block can reach the failing listener;
                    // entries are only unsubscribed here, never removed.
                    for (int i = m_serviceLevelListeners.Count - 1; i >= 0; i--)
                    {
                        try
                        {
                            var message = new rpcServiceNotification();
                            // The session list is rebuilt for each listener, so each one gets the
                            // state as of its own send.
                            message.SessionListChanged = AvailableTaggingSessionsToRpc();
                            m_serviceLevelListeners[i].Subscription.PostNotification(message);
                        }
                        catch (Exception exception)
                        {
                            // A failed send unsubscribes that listener and the loop carries on, so
                            // one broken stream does not stop the others.
                            m_serviceLevelListeners[i].Subscription.Unsubscribe();
                            Logger?.LogError($"An error has occured while attempting to notify subscriber with token {m_serviceLevelListeners[i].SubscriptionToken} for session listing. Subscriber has been unsubscribed.", exception);
                        }
                    }
                }
            });
        }

        // notifies a listener he is now subscribed and ready to accept data
        private async Task NotifyServiceConnected(ServiceSubscription listener)
        {
            try
            {
                // Sends the connected message only if the subscription is still open. Any
                // exception is logged and swallowed, which lets SubscribeToService Wait on this
                // without a try block.
                if (listener.Subscription.IsSubscribed)
                {
                    var message = new rpcServiceNotification();
                    message.Connected = new rpcConnectedNotification();
                    await listener.Subscription.NotifyAsync(message);
                }
            }
            catch (Exception exception)
            {
                Logger?.LogError($"An error has occured while attempting to notify listener for service connection.", exception);
            }
        }

        // notifies a client he is now subscribed and ready to accept data
        private async Task NotifySessionConnected(SessionClient client)
        {
            try
            {
                // Same as the service version but for one session client, through NotifyAsync;
                // failures are logged and swallowed here.
                if (client.Subscription.IsSubscribed)
                {
                    var message = new rpcSessionNotification();
                    message.Connected = new rpcConnectedNotification();
                    await client.Subscription.NotifyAsync(message);
                }
            }
            catch (Exception exception)
            {
                Logger?.LogError($"An error has occured while attempting to notify client '{client.ClientInformation.Name}' for successful connection.", exception);
            }
        }

        // notifies all clients a session has been closed
        private void NotifySessionClosed(string sessionId)
        {
            // async in order to let the RPC request complete in time
            Task.Delay(5).ContinueWith(arg =>
            {
                TaggingSessionData taggingSession = null;
                lock (globalLock)
                {
                    // By the time this runs, ClearSessionOnCondition may already have released the
                    // session; then there is nothing to send.
                    if (!m_taggingSessions.ContainsKey(sessionId))
                        return;

                    taggingSession = m_taggingSessions[sessionId];
                }

                SessionClient[] sessionClients = null;
                lock (taggingSession.SessionLock)
                {
                    if (taggingSession.Clients == null || taggingSession.Clients.Count == 0)
                        return;

                    // Clients are copied into an array under the session lock, so sending happens
                    // without holding it and concurrent joins or leaves cannot disturb the loop.
                    // Every notification method below takes the same snapshot.
                    sessionClients = new SessionClient[taggingSession.Clients.Count];
                    taggingSession.Clients.Values.CopyTo(sessionClients, 0);
                }

                foreach (var sessionClient in sessionClients)
                {
                    try
                    {
                        // The closing notice goes to every subscribed client; no originator is
                        // excluded.
                        if (sessionClient.Subscription.IsSubscribed)
                        {
                            var message = new rpcSessionNotification();
                            message.SessionClosed = new rpcSessionClosedNotification();
                            sessionClient.Subscription.PostNotification(message);
                        }
                    }
                    catch (Exception exception)
                    {
                        // A client whose send throws is unsubscribed and logged, and the loop
                        // continues with the next client.
                        sessionClient.Subscription.Unsubscribe();
                        Logger?.LogError($"An error has occured while attempting to notify client '{sessionClient.ClientInformation.Name}' for session closing. The client has now been unsubscribed", exception);
                    }
                }
            });
        }
        
        // notifies all clients of a change in the session's client list
        private void NotifySessionClientsChanged(string sessionId)
        {
            // Runs synchronously on the caller's thread, unlike most notifications here, so the
            // caller waits for the whole fan-out.
            TaggingSessionData taggingSession = null;
            lock (globalLock)
            {
                if (!m_taggingSessions.ContainsKey(sessionId))
                    return;

                taggingSession = m_taggingSessions[sessionId];
            }

            SessionClient[] sessionClients = null;
            lock (taggingSession.SessionLock)
            {
                if (taggingSession.Clients == null || taggingSession.Clients.Count == 0)
                    return;

                sessionClients = new SessionClient[taggingSession.Clients.Count];
                taggingSession.Clients.Values.CopyTo(sessionClients, 0);
            }

            foreach (var sessionClient in sessionClients)
            {
                try
                {
                    // Sent to all subscribed clients, including whoever caused the change.
                    if (sessionClient.Subscription.IsSubscribed)
                    {
                        var message = new rpcSessionNotification();
                        // SessionClientsToRpc rebuilds the whole list once per recipient, each
                        // time taking globalLock and the session lock again; with 4 subscribed
                        // clients the list is built 4 times.
                        message.ClientListChanged = new rpcClientListChangedNotification(SessionClientsToRpc(sessionId));
                        sessionClient.Subscription.PostNotification(message);
                    }
                }
                catch (Exception exception)
                {
                    sessionClient.Subscription.Unsubscribe();
                    Logger?.LogError($"An error has occured while attempting to notify client '{sessionClient.ClientInformation.Name}' for session's client list changed. The client has now been unsubscribed", exception);
                }
            }
        }
        
        // notifies all clients of an event addition in the session
        private void NotifyEventAdded(string sessionId, rpcTaggingEvent taggingEvent, SessionClient originator)
        {
            // async in order to let the RPC request complete in time
            Task.Delay(5).ContinueWith(arg =>
            {
                // Same deferred snapshot-then-send pattern as NotifySessionClosed, except that the
                // originator is skipped.
                TaggingSessionData taggingSession = null;
                lock (globalLock)
                {
                    if (!m_taggingSessions.ContainsKey(sessionId))
                        return;

                    taggingSession = m_taggingSessions[sessionId];
                }

                SessionClient[] sessionClients = null;
                lock (taggingSession.SessionLock)
                {
                    if (taggingSession.Clients == null || taggingSession.Clients.Count == 0)
                        return;

                    sessionClients = new SessionClient[taggingSession.Clients.Count];
                    taggingSession.Clients.Values.CopyTo(sessionClients, 0);
                }

                foreach (var sessionClient in sessionClients)
                {
                    try
                    {
                        // The originator is compared by reference, so only the exact SessionClient
                        // that made the change is skipped; a null originator skips nobody.
                        if (sessionClient.Subscription.IsSubscribed && (sessionClient != originator))
                        {
                            var message = new rpcSessionNotification();
                            // The event object is captured by reference when this is queued; if
                            // UpdateTaggingEvent changes it before the message is built, the newer
                            // information is what gets sent.
                            message.TaggingEventAdded = new rpcTaggingEventAddedNotification(taggingEvent);
                            sessionClient.Subscription.PostNotification(message);
                        }
                    }
                    catch (Exception exception)
                    {
                        sessionClient.Subscription.Unsubscribe();
                        Logger?.LogError($"An error has occured while attempting to notify client '{sessionClient.ClientInformation.Name}' for an event addition. The client has now been unsubscribed", exception);
                    }
                }
            });
        }

        // notifies clients of a event update
        private void NotifyEventUpdated(string sessionId, rpcTaggingEvent taggingEvent, SessionClient originator)
        {
            // async in order to let the RPC request complete in time
            Task.Delay(5).ContinueWith(arg =>
            {
                TaggingSessionData taggingSession = null;
                lock (globalLock)
                {
                    if (!m_taggingSessions.ContainsKey(sessionId))
                        return;

                    taggingSession = m_taggingSessions[sessionId];
                }

                SessionClient[] sessionClients = null;
                lock (taggingSession.SessionLock)
                {
                    if (taggingSession.Clients == null || taggingSession.Clients.Count == 0)
                        return;

                    sessionClients = new SessionClient[taggingSession.Clients.Count];
                    taggingSession.Clients.Values.CopyTo(sessionClients, 0);
                }

                foreach (var sessionClient in sessionClients)
                {
                    try
                    {
                        if (sessionClient.Subscription.IsSubscribed && (sessionClient != originator))
                        {
                            var message = new rpcSessionNotification();
                            // Carries the event object from the update request, not the one stored
                            // in the session.
                            message.TaggingEventUpdated = new rpcTaggingEventUpdatedNotification(taggingEvent);
                            sessionClient.Subscription.PostNotification(message);
                        }
                    }
                    catch (Exception exception)
                    {
                        sessionClient.Subscription.Unsubscribe();
                        Logger?.LogError($"An error has occured while attempting to notify client '{sessionClient.ClientInformation.Name}' for an event update. The client has now been unsubscribed", exception);
                    }
                }
            });
        }

        // notifies all clients of an event removal from the session
        private void NotifyEventRemoved(string sessionId, string taggingEventId, SessionClient originator)
        {
            // async in order to let the RPC request complete in time
            Task.Delay(5).ContinueWith(arg =>
            {
                TaggingSessionData taggingSession = null;
                lock (globalLock)
                {
                    if (!m_taggingSessions.ContainsKey(sessionId))
                        return;

                    taggingSession = m_taggingSessions[sessionId];
                }

                SessionClient[] sessionClients = null;
                lock (taggingSession.SessionLock)
                {
                    if (taggingSession.Clients == null || taggingSession.Clients.Count == 0)
                        return;

                    sessionClients = new SessionClient[taggingSession.Clients.Count];
                    taggingSession.Clients.Values.CopyTo(sessionClients, 0);
                }

                foreach (var sessionClient in sessionClients)
                {
                    try
                    {
                        if (sessionClient.Subscription.IsSubscribed && (sessionClient != originator))
                        {
                            var message = new rpcSessionNotification();
                            // Only the id is sent, since the event is no longer in the session.
                            message.TaggingEventRemoved = new rpcTaggingEventRemovedNotification(taggingEventId);
                            sessionClient.Subscription.PostNotification(message);
                        }
                    }
                    catch (Exception exception)
                    {
                        sessionClient.Subscription.Unsubscribe();
                        Logger?.LogError($"An error has occured while attempting to notify client '{sessionClient.ClientInformation.Name}' for an event removal. The client has now been unsubscribed", exception);
                    }
                }
            });
        }
                      
        // notifies all clients of a game start
        private void NotifyGameInitiated(string sessionId, string gameId, long time, SessionClient originator)
        {
            // async in order to let the RPC request complete in time
            Task.Delay(5).ContinueWith(arg =>
            {
                TaggingSessionData taggingSession = null;
                lock (globalLock)
                {
                    if (!m_taggingSessions.ContainsKey(sessionId))
                        return;

                    taggingSession = m_taggingSessions[sessionId];
                }

                SessionClient[] sessionClients = null;
                lock (taggingSession.SessionLock)
                {
                    if (taggingSession.Clients == null || taggingSession.Clients.Count == 0)
                        return;

                    sessionClients = new SessionClient[taggingSession.Clients.Count];
                    taggingSession.Clients.Values.CopyTo(sessionClients, 0);
                }

                foreach (var sessionClient in sessionClients)
                {
                    try
                    {
                        if (sessionClient.Subscription.IsSubscribed && (sessionClient != originator))
                        {
                            var message = new rpcSessionNotification();
                            // Time is the game's CueIn, captured by value when the notification
                            // was queued.
                            message.GameInitiated = new rpcGameInitiatedNotification(gameId) { Time = time };
                            sessionClient.Subscription.PostNotification(message);
                        }
                    }
                    catch (Exception exception)
                    {
                        sessionClient.Subscription.Unsubscribe();
                        Logger?.LogError($"An error has occured while attempting to notify client '{sessionClient.ClientInformation.Name}' for a game start. The client has now been unsubscribed", exception);
                    }
                }
            });
        } 
                
        // notifies all clients of a game end
        private void NotifyGameEnded(string sessionId, string gameId, long time, SessionClient originator)
        {
            // async in order to let the RPC request complete in time
            Task.Delay(5).ContinueWith(arg =>
            {
                TaggingSessionData taggingSession = null;
                lock (globalLock)
                {
                    if (!m_taggingSessions.ContainsKey(sessionId))
                        return;

                    taggingSession = m_taggingSessions[sessionId];
                }

                SessionClient[] sessionClients = null;
                lock (taggingSession.SessionLock)
                {
                    if (taggingSession.Clients == null || taggingSession.Clients.Count == 0)
                        return;

                    sessionClients = new SessionClient[taggingSession.Clients.Count];
                    taggingSession.Clients.Values.CopyTo(sessionClients, 0);
                }

                foreach (var sessionClient in sessionClients)
                {
                    try
                    {
                        if (sessionClient.Subscription.IsSubscribed && (sessionClient != originator))
                        {
                            var message = new rpcSessionNotification();
                            // Time is the CueOut set by EndGame, the same value sent in any
                            // PeriodEnded for a period that EndGame closed.
                            message.GameEnded = new rpcGameEndedNotification(gameId) { Time = time };
                            sessionClient.Subscription.PostNotification(message);
                        }
                    }
                    catch (Exception exception)
                    {
                        sessionClient.Subscription.Unsubscribe();
                        Logger?.LogError($"An error has occured while attempting to notify client '{sessionClient.ClientInformation.Name}' for a game end. The client has now been unsubscribed", exception);
                    }
                }
            });
        }

        // notifies of an annotation to a game
        private void NotifyGameAnnotated(string sessionId, string gameId, rpcMetadata metadata, SessionClient originator)
        {
            // async in order to let the RPC request complete in time
            Task.Delay(5).ContinueWith(arg =>
            {
                TaggingSessionData taggingSession = null;
                lock (globalLock)
                {
                    if (!m_taggingSessions.ContainsKey(sessionId))
                        return;

                    taggingSession = m_taggingSessions[sessionId];
                }

                SessionClient[] sessionClients = null;
                lock (taggingSession.SessionLock)
                {
                    if (taggingSession.Clients == null || taggingSession.Clients.Count == 0)
                        return;

                    sessionClients = new SessionClient[taggingSession.Clients.Count];
                    taggingSession.Clients.Values.CopyTo(sessionClients, 0);
                }

                foreach (var sessionClient in sessionClients)
                {
                    try
                    {
                        if (sessionClient.Subscription.IsSubscribed && (sessionClient != originator))
                        {
                            var message = new rpcSessionNotification();
                            // The metadata object is the one now stored on the game.
                            message.GameAnnotated = new rpcGameAnnotatedNotification(gameId, metadata);
                            sessionClient.Subscription.PostNotification(message);
                        }
                    }
                    catch (Exception exception)
                    {
                        sessionClient.Subscription.Unsubscribe();
                        Logger?.LogError($"An error has occured while attempting to notify client '{sessionClient.ClientInformation.Name}' for a game end. The client has now been unsubscribed", exception);
                    }
                }
            });
        }

        // notifies all clients of a period start
        private void NotifyPeriodInitiated(string sessionId, rpcPeriodId periodId, long time, SessionClient originator)
        {
            // async in order to let the RPC request complete in time
            Task.Delay(5).ContinueWith(arg =>
            {
                TaggingSessionData taggingSession = null;
                lock (globalLock)
                {
                    if (!m_taggingSessions.ContainsKey(sessionId))
                        return;

                    taggingSession = m_taggingSessions[sessionId];
                }

                SessionClient[] sessionClients = null;
                lock (taggingSession.SessionLock)
                {
                    if (taggingSession.Clients == null || taggingSession.Clients.Count == 0)
                        return;

                    sessionClients = new SessionClient[taggingSession.Clients.Count];
                    taggingSession.Clients.Values.CopyTo(sessionClients, 0);
                }

                foreach (var sessionClient in sessionClients)
                {
                    try
                    {
                        if (sessionClient.Subscription.IsSubscribed && (sessionClient != originator))
                        {
                            var message = new rpcSessionNotification();
                            // periodId includes the parent game id, so receivers can place the
                            // period under its game.
                            message.PeriodInitiated = new rpcPeriodInitiatedNotification(periodId) { Time = time };
                            sessionClient.Subscription.PostNotification(message);
                        }
                    }
                    catch (Exception exception)
                    {
                        sessionClient.Subscription.Unsubscribe();
                        Logger?.LogError($"An error has occured while attempting to notify client '{sessionClient.ClientInformation.Name}' for a game start. The client has now been unsubscribed", exception);
                    }
                }
            });
        }

        // notifies all clients of a period end
        private void NotifyPeriodEnded(string sessionId, rpcPeriodId periodId, long time, SessionClient originator)
        {
            // async in order to let the RPC request complete in time
            Task.Delay(5).ContinueWith(arg =>
            {
                TaggingSessionData taggingSession = null;
                lock (globalLock)
                {
                    if (!m_taggingSessions.ContainsKey(sessionId))
                        return;

                    taggingSession = m_taggingSessions[sessionId];
                }

                SessionClient[] sessionClients = null;
                lock (taggingSession.SessionLock)
                {
                    if (taggingSession.Clients == null || taggingSession.Clients.Count == 0)
                        return;

                    sessionClients = new SessionClient[taggingSession.Clients.Count];
                    taggingSession.Clients.Values.CopyTo(sessionClients, 0);
                }

                foreach (var sessionClient in sessionClients)
                {
                    try
                    {
                        if (sessionClient.Subscription.IsSubscribed && (sessionClient != originator))
                        {
                            var message = new rpcSessionNotification();
                            // Used both by EndPeriod and by EndGame when it closes a period that
                            // is still running.
                            message.PeriodEnded = new rpcPeriodEndedNotification(periodId) { Time = time };
                            sessionClient.Subscription.PostNotification(message);
                        }
                    }
                    catch (Exception exception)
                    {
                        sessionClient.Subscription.Unsubscribe();
                        Logger?.LogError($"An error has occured while attempting to notify client '{sessionClient.ClientInformation.Name}' for a game end. The client has now been unsubscribed", exception);
                    }
                }
            });
        }

        // notifies of an annotation to a period
        private void NotifyPeriodAnnotated(string sessionId, rpcPeriodId periodId, rpcMetadata metadata, SessionClient originator)
        {
            // async in order to let the RPC request complete in time
            Task.Delay(5).ContinueWith(arg =>
            {
                TaggingSessionData taggingSession = null;
                lock (globalLock)
                {
                    if (!m_taggingSessions.ContainsKey(sessionId))
                        return;

                    taggingSession = m_taggingSessions[sessionId];
                }

                SessionClient[] sessionClients = null;
                lock (taggingSession.SessionLock)
                {
                    if (taggingSession.Clients == null || taggingSession.Clients.Count == 0)
                        return;

                    sessionClients = new SessionClient[taggingSession.Clients.Count];
                    taggingSession.Clients.Values.CopyTo(sessionClients, 0);
                }

                foreach (var sessionClient in sessionClients)
                {
                    try
                    {
                        if (sessionClient.Subscription.IsSubscribed && (sessionClient != originator))
                        {
                            var message = new rpcSessionNotification();
                            // The metadata object is the one now stored on the period.
                            message.PeriodAnnotated = new rpcPeriodAnnotatedNotification(periodId, metadata);
                            sessionClient.Subscription.PostNotification(message);
                        }
                    }
                    catch (Exception exception)
                    {
                        sessionClient.Subscription.Unsubscribe();
                        Logger?.LogError($"An error has occured while attempting to notify client '{sessionClient.ClientInformation.Name}' for a game end. The client has now been unsubscribed", exception);
                    }
                }
            });
        }

        // notifies all clients of a game time state transition
        private void NotifyGameTimeTransitioned(string sessionId, string gameTimeId, rpcGameTimeState transition, rpcGameTimePoint timePoint, SessionClient originator)
        {
            // async in order to let the RPC request complete in time
            Task.Delay(5).ContinueWith(arg =>
            {
                TaggingSessionData taggingSession = null;
                lock (globalLock)
                {
                    if (!m_taggingSessions.ContainsKey(sessionId))
                        return;

                    taggingSession = m_taggingSessions[sessionId];
                }

                SessionClient[] sessionClients = null;
                lock (taggingSession.SessionLock)
                {
                    if (taggingSession.Clients == null || taggingSession.Clients.Count == 0)
                        return;

                    sessionClients = new SessionClient[taggingSession.Clients.Count];
                    taggingSession.Clients.Values.CopyTo(sessionClients, 0);
                }

                foreach (var sessionClient in sessionClients)
                {
                    try
                    {
                        if (sessionClient.Subscription.IsSubscribed && (sessionClient != originator))
                        {
                            var message = new rpcSessionNotification();
                            // transition is the new state and timePoint the point appended for it;
                            // for a resume that is the server-built point.
                            message.GameTimeTransitioned = new rpcGameTimeTransitionedNotification(gameTimeId, transition, timePoint);
                            sessionClient.Subscription.PostNotification(message);
                        }
                    }
                    catch (Exception exception)
                    {
                        sessionClient.Subscription.Unsubscribe();
                        Logger?.LogError($"An error has occured while attempting to notify client '{sessionClient.ClientInformation.Name}' for a game start. The client has now been unsubscribed", exception);
                    }
                }
            });
        }

        // notifies all clients of a game time correction
        private void NotifyGameTimeCorrected(string sessionId, string gameTimeId, rpcGameTimePoint correctedTimePoint, SessionClient originator)
        {
            // async in order to let the RPC request complete in time
            Task.Delay(5).ContinueWith(arg =>
            {
                TaggingSessionData taggingSession = null;
                lock (globalLock)
                {
                    if (!m_taggingSessions.ContainsKey(sessionId))
                        return;

                    taggingSession = m_taggingSessions[sessionId];
                }

                SessionClient[] sessionClients = null;
                lock (taggingSession.SessionLock)
                {
                    if (taggingSession.Clients == null || taggingSession.Clients.Count == 0)
                        return;

                    sessionClients = new SessionClient[taggingSession.Clients.Count];
                    taggingSession.Clients.Values.CopyTo(sessionClients, 0);
                }

                foreach (var sessionClient in sessionClients)
                {
                    try
                    {
                        if (sessionClient.Subscription.IsSubscribed && (sessionClient != originator))
                        {
                            var message = new rpcSessionNotification();
                            // The point is the stored object, so the message carries its values as
                            // they are when it is built, including any correction made after
                            // queuing.
                            message.GameTimeCorrected = new rpcGameTimeCorrectedNotification(gameTimeId, correctedTimePoint);
                            sessionClient.Subscription.PostNotification(message);
                        }
                    }
                    catch (Exception exception)
                    {
                        sessionClient.Subscription.Unsubscribe();
                        Logger?.LogError($"An error has occured while attempting to notify client '{sessionClient.ClientInformation.Name}' for a game start. The client has now been unsubscribed", exception);
                    }
                }
            });
        }

        // notifies all clients of a filter addition in the session
        private async void NotifyFilterAdded(string sessionId, rpcFilter filter, SessionClient originator)
        {
            // Declared async void but contains no await, so it runs to completion on the caller's
            // thread, inside AddFilter's session lock; taking SessionLock again below is
            // reentrant.
            TaggingSessionData taggingSession = null;
            lock (globalLock)
            {
                if (!m_taggingSessions.ContainsKey(sessionId))
                    return;

                taggingSession = m_taggingSessions[sessionId];
            }

            SessionClient[] sessionClients = null;
            lock (taggingSession.SessionLock)
            {
                if (taggingSession.Clients == null || taggingSession.Clients.Count == 0)
                    return;

                sessionClients = new SessionClient[taggingSession.Clients.Count];
                taggingSession.Clients.Values.CopyTo(sessionClients, 0);
            }

            foreach (var sessionClient in sessionClients)
            {
                try
                {
                    if (sessionClient.Subscription.IsSubscribed && (sessionClient != originator))
                    {
                        var message = new rpcSessionNotification();
                        // Sends the stored filter object to every subscribed client except the one
                        // that added it.
                        message.FilterAdded = new rpcEventFilterAddedNotification(filter);
                        sessionClient.Subscription.PostNotification(message);
                    }
                }
                catch (Exception exception)
                {
                    sessionClient.Subscription.Unsubscribe();
                    Logger?.LogError($"An error has occured while attempting to notify client '{sessionClient.ClientInformation.Name}' for a filter addition. The client has now been unsubscribed", exception);
                }
            }
        }

        // removes a client from a session, also clears the session if needed
        private void RemoveClientFromSession(string registrationToken)
        {
            // get the session
            TaggingSessionData taggingSession = null;
            string sessionId = null;
            lock (globalLock)
            {
                sessionId = RegistrationTokenToSessionId(registrationToken);
                // Only null is tested; an unknown token ends the call quietly.
                if (sessionId == null)
                    return;
                taggingSession = m_taggingSessions[sessionId];
            }

            // The name is read before the client is removed, because afterwards the token no
            // longer resolves to a name.
            var clientName = RegistrationTokenToClientName(registrationToken);

            lock (taggingSession.SessionLock)
            {
                // check client must be removed
                if (!taggingSession.Clients.ContainsKey(registrationToken))
                    return;

                // if the client is subscribed, close his subscription
                SessionClient client = taggingSession.Clients[registrationToken];
                // The stream is closed before the client leaves the dictionary, so the client is
                // never absent from Clients while still subscribed.
                if (client.Subscription.IsSubscribed)
                    client.Subscription.Unsubscribe();

                lock (globalLock)
                {
                    // Same nested order as in JoinSession: session lock held, global lock taken
                    // inside it.
                    taggingSession.Clients.Remove(registrationToken);
                }
            }

            // The count is read after both locks are released, so it may already include joins or
            // leaves that happened since.
            Logger?.LogInfo($"Client '{clientName}' has left session '{sessionId}'. {taggingSession.Clients.Count} clients are still connected");

            // notify change in list
            NotifySessionClientsChanged(sessionId);

            // clear the session if needed
            ClearSessionOnCondition(sessionId);
        }

        // clears a session if the session isn't advertised and has no subscribed clients
        private void ClearSessionOnCondition(string sessionId)
        {
            lock (globalLock)
            {
                // Called from several paths, so a session that is already gone is ignored.
                if (!m_taggingSessions.ContainsKey(sessionId))
                    return;

                var taggingSession = m_taggingSessions[sessionId];

                // we leave only if nobody for this session, do not force close the session like closing tagging session does
                if (taggingSession.Advertised)
                    return;

                // Registered but unsubscribed clients do not keep a closed session alive. With 3
                // clients of which 1 is subscribed, the session stays; once that one unsubscribes,
                // the next call releases it although 3 clients are still registered, and their
                // tokens stop resolving.
                int subscribedCount = 0;
                int clientCount = taggingSession.Clients.Count;
                foreach (var client in taggingSession.Clients.Values)
                {
                    if (client.Subscription.IsSubscribed)
                        subscribedCount++;
                }

                // if there is no subscribed client left, close the session
                if (subscribedCount == 0)
                {
                    // After removal the session is gone from listings and token lookups, so any
                    // later call with one of its tokens fails as an invalid registration token.
                    m_taggingSessions.Remove(sessionId);
                    Logger?.LogInfo($"The closed session '{sessionId}' is now definitely released since it was closed and has no more subscribed client among its {clientCount} clients");
                }
                else
                {
                    Logger?.LogInfo($"The closed session '{sessionId}' can not be released yet since it has {clientCount} clients including {subscribedCount} who are subscribed");
                }
            }
        }

        // log an exception from the framework
        private void LogException(RpcException ex, string inMethod, LogVerbosity level, string fromRegistrationToken = null)
        {
            // Builds one line from the status code, message and detail; every call site passes the
            // exception it is about to throw.
            string message = $"An error has been detected in method '{inMethod}'. Error code: {ex?.StatusCode}, Message: {ex?.Message}, Details: {ex?.Status.Detail}. ";

            // The client name is added only when a token was passed and resolves to a non-empty
            // name; most token-validation failures pass no token, since it resolved to nothing.
            if (!string.IsNullOrEmpty(fromRegistrationToken))
            {
                var name = RegistrationTokenToClientName(fromRegistrationToken);
                if (!string.IsNullOrEmpty(name))
                    message += $"Request was issued by client '{name} ({fromRegistrationToken}).'";
            }

            // Warning goes to LogWarning; every other level, Error included, goes to LogError.
            if (level == LogVerbosity.Warning)
                Logger?.LogWarning(message);
            else
                Logger?.LogError(message);
        }

        /// <summary>
        /// Closes everything in one pass under globalLock: sessions are unadvertised, subscribed
        /// clients are told and unsubscribed, sessions are dropped and service listeners are
        /// unsubscribed. Any other call that needs globalLock waits until this finishes.
        /// </summary>
        public void PrepareForShutdown()
        {
            lock(globalLock)
            {
                try
                {
                    // close all existing sessions
                    foreach (KeyValuePair<string, TaggingSessionData> entry in m_taggingSessions)
                    {
                        // Only a property of the session object changes, not the dictionary
                        // itself, so the enumeration stays valid.
                        entry.Value.Advertised = false;
                        // Queued once per session. Each continuation needs globalLock, which this
                        // method holds, so they all run after the Clear below and build an empty
                        // session list.
                        NotifyAvailableSessionsChange();
                    }

                    // tell each subscribed client that its session is closed, then unsubscribe it; the
                    // delayed NotifySessionClosed would only run once the sessions are cleared below
                    foreach (var session in m_taggingSessions.Values)
                    {
                        foreach (var client in session.Clients.Values)
                        {
                            if (client.Subscription.IsSubscribed)
                            {
                                try
                                {
                                    // Each send is waited for in turn while globalLock is held, so
                                    // one slow stream delays the rest of the shutdown; a failed
                                    // send is logged and the client is still unsubscribed.
                                    client.Subscription.NotifyAsync(new rpcSessionNotification { SessionClosed = new rpcSessionClosedNotification() }).Wait();
                                }
                                catch (Exception exception)
                                {
                                    Logger?.LogError($"An error has occured while attempting to notify client '{client.ClientInformation.Name}' for session closing.", exception);
                                }
                                client.Subscription.Unsubscribe();
                            }
                        }
                    }

                    // clear the sessions
                    m_taggingSessions.Clear();

                    // close any remaining service subscription
                    foreach (var serviceSubscription in m_serviceLevelListeners)
                    {
                        // Listeners are unsubscribed but left in the list; each is removed by its
                        // own SubscribeToService call, which has to wait until globalLock is
                        // released.
                        serviceSubscription.Subscription.Unsubscribe();
                    }

                    Logger?.LogInfo($"PrepareShutdown completed.");
                }
                catch (Exception exception)
                {
                    // Any failure skips the remaining steps and is logged; the exception is not
                    // rethrown, so callers cannot tell a partial shutdown from a full one.
                    Logger?.LogError($"Failed completing PrepareShutdown. Reason: {exception}");
                }
            }
        }
    }
}
