/*
 * Starts, ends, annotates and reads games and periods on the server, and turns server
 * notifications about them into local events. Each request method returns null or does nothing
 * while there is no proxy. It then calls ThrowExceptionOnInvalidClockState outside its try block,
 * so clock errors reach the caller unlogged and unwrapped, while RPC errors are logged and
 * rethrown as TaggingSessionException. Times go out in server ticks through LocalToServerTime and
 * come back in local ticks through ServerToLocalTime, both resting on the offset from the clock
 * synchronization rounds. HandleSessionNotification calls the Notify methods, one per matching
 * notification.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Grpc.Core;
using TaggingSessionService;

namespace Renmevik.Component.TaggingSession
{
    internal partial class TaggingSessionClient : IGamePeriodHandler
    {
        /// <summary>
        /// Raised from the notification listening loop with the game id and the start time in local
        /// ticks; the time is -1 if the clocks are not yet synchronized when the notification is
        /// handled.
        /// </summary>
        public event GameInitiatedHandler GameInitiated;
        public event GameEndedHandler GameEnded;
        public event GameAnnotatedHandler GameAnnotated;
        public event PeriodInitiatedHandler PeriodInitiated;
        public event PeriodEndedHandler PeriodEnded;
        public event PeriodAnnotatedHandler PeriodAnnotated;

        /// <summary>
        /// atTime is in local clock ticks; -1 means "now", the local clock's reading. Either is
        /// converted to server time before it is sent.
        /// </summary>
        public async Task<string> InitiateGameAsync(long atTime = -1, CancellationToken cancellationToken = default)
        {
            // The proxy check comes before the clock check, so a client without a proxy gets null
            // even when no clock has been assigned.
            if (m_serviceClient == null) return null;

            // After this check a clock and an offset exist, so the conversion yields a real server
            // time: with clock scale 1000, server scale 10,000,000 and offset 5,000,000, atTime
            // 1000 is sent as 1000 × 10,000,000 / 1000 + 5,000,000 = 15,000,000.
            ThrowExceptionOnInvalidClockState();

            rpcGameId reply = null;
            try
            {
                rpcInitiateGameRequest request = new rpcInitiateGameRequest
                {
                    Time = LocalToServerTime(atTime != -1 ? atTime : m_clock.Time),
                    RegistrationToken = m_registrationToken
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                reply = await m_serviceClient.InitiateGameAsync(request, callOptions);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to start a game in session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }

            // Only reached after a successful call, so reply is set here.
            return reply.Value;
        }

        public async Task EndGameAsync(long atTime = -1, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return;

            // As in InitiateGameAsync, an atTime of -1 is replaced by the local clock's current
            // reading before conversion.
            ThrowExceptionOnInvalidClockState();

            try
            {
                rpcEndGameRequest request = new rpcEndGameRequest
                {
                    Time = LocalToServerTime(atTime != -1 ? atTime : m_clock.Time),
                    RegistrationToken = m_registrationToken
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                await m_serviceClient.EndGameAsync(request, callOptions);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to end a game in session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }
        }

        public async Task AnnotateGameAsync(string gameId, IMetadata metadata, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return;

            // No time is converted here, yet the call still fails until the clocks are
            // synchronized.
            ThrowExceptionOnInvalidClockState();

            try
            {
                rpcAnnotateGameRequest request = new rpcAnnotateGameRequest
                {
                    Metadata = DataConversion.ToGrpc(metadata),
                    RegistrationToken = m_registrationToken,
                    GameId = gameId
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                await m_serviceClient.AnnotateGameAsync(request, callOptions);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to annotate game {gameId} in session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }
        }

        public async Task<string> GetRunningGameIdAsync(CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return null;

            ThrowExceptionOnInvalidClockState();

            rpcGameId reply = null;
            try
            {
                rpcRegistrationToken request = new rpcRegistrationToken
                {
                    Value = m_registrationToken
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                reply = await m_serviceClient.GetRunningGameIdAsync(request, callOptions);
                // The server's invalid game id means no game is running and is returned as null.
                return reply.Value != rpcGameId.Invalid.Value ? reply.Value : null;
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to get current game in session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }
        }

        public async Task<IGame> GetGameAsync(string gameId, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return null;

            ThrowExceptionOnInvalidClockState();

            try
            {
                rpcGetGameRequest request = new rpcGetGameRequest
                {
                    RegistrationToken = m_registrationToken,
                    GameId = gameId
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                var reply = await m_serviceClient.GetGameAsync(request, callOptions);
                // Passing ServerToLocalTime lets the conversion turn the game's server times into
                // local ticks with the current offset.
                return DataConversion.FromGrpc(reply, ServerToLocalTime);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to get game {gameId} in session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }
        }

        public async Task<IPeriodId> InitiatePeriodAsync(long atTime = -1, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return null;

            ThrowExceptionOnInvalidClockState();

            rpcPeriodId reply = null;
            try
            {
                rpcInitiatePeriodRequest request = new rpcInitiatePeriodRequest
                {
                    Time = LocalToServerTime(atTime != -1 ? atTime : m_clock.Time),
                    RegistrationToken = m_registrationToken
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                reply = await m_serviceClient.InitiatePeriodAsync(request, callOptions);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to start a period in session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }

            // The reply is converted into the local period id type; it is non-null here because a
            // failed call has already thrown.
            return DataConversion.FromGrpc(reply);
        }

        public async Task EndPeriodAsync(long atTime = -1, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return;

            ThrowExceptionOnInvalidClockState();

            try
            {
                rpcEndPeriodRequest request = new rpcEndPeriodRequest
                {
                    Time = LocalToServerTime(atTime != -1 ? atTime : m_clock.Time),
                    RegistrationToken = m_registrationToken
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                await m_serviceClient.EndPeriodAsync(request, callOptions);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to end a period in session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }
        }

        public async Task AnnotatePeriodAsync(IPeriodId periodId, IMetadata metadata, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return;

            ThrowExceptionOnInvalidClockState();

            try
            {
                rpcAnnotatePeriodRequest request = new rpcAnnotatePeriodRequest
                {
                    Metadata = DataConversion.ToGrpc(metadata),
                    RegistrationToken = m_registrationToken,
                    PeriodId = DataConversion.ToGrpc(periodId)
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                await m_serviceClient.AnnotatePeriodAsync(request, callOptions);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to annotate period {periodId.Id} in session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }
        }

        public async Task<IPeriodId> GetRunningPeriodIdAsync(CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return null;

            ThrowExceptionOnInvalidClockState();

            try
            {
                rpcRegistrationToken request = new rpcRegistrationToken
                {
                    Value = m_registrationToken
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                var reply = await m_serviceClient.GetRunningPeriodIdAsync(request, callOptions);
                // Unlike GetRunningGameIdAsync, the reply is converted as received, with no check
                // here for an invalid id.
                return DataConversion.FromGrpc(reply);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to get current period in session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }
        }

        public async Task<IPeriod> GetPeriodAsync(IPeriodId periodId, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return null;

            ThrowExceptionOnInvalidClockState();

            try
            {
                rpcGetPeriodRequest request = new rpcGetPeriodRequest
                {
                    RegistrationToken = m_registrationToken,
                    PeriodId = DataConversion.ToGrpc(periodId)
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                var reply = await m_serviceClient.GetPeriodAsync(request, callOptions);
                // The period's server times are turned into local ticks by ServerToLocalTime
                // during conversion.
                return DataConversion.FromGrpc(reply, ServerToLocalTime);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to get period {periodId} in session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }
        }

        /// <summary>
        /// The server time is converted with the offset current when the notification is handled,
        /// not when the server sent it.
        /// </summary>
        private void NotifyGameInitiated(string gameId, long atTime)
        {
            Logger?.LogVerbose($"TaggingSessionClient - An game start {gameId} has been notified.");
            GameInitiated?.Invoke(this, gameId, ServerToLocalTime(atTime));
        }

        private void NotifyGameEnded(string gameId, long atTime)
        {
            Logger?.LogVerbose($"TaggingSessionClient - A game end {gameId} has been notified.");
            GameEnded?.Invoke(this, gameId, ServerToLocalTime(atTime));
        }

        /// <summary>
        /// Metadata carries no time, so only the metadata itself is converted before GameAnnotated
        /// is raised.
        /// </summary>
        private void NotifyGameMetadataUpdated(string gameId, rpcMetadata rpcMetadata)
        {
            Logger?.LogVerbose($"TaggingSessionClient - A game metadata update for {gameId} has been notified");
            GameAnnotated?.Invoke(this, gameId, DataConversion.FromGrpc(rpcMetadata));
        }

        private void NotifyPeriodInitiated(rpcPeriodId rpcPeriodId, long atTime)
        {
            Logger?.LogVerbose($"TaggingSessionClient - An period start {rpcPeriodId.Id} has been notified.");
            // Both the period id and the start time are converted; the time becomes -1 if no
            // offset exists yet.
            PeriodInitiated?.Invoke(this, DataConversion.FromGrpc(rpcPeriodId), ServerToLocalTime(atTime));
        }

        private void NotifyPeriodEnded(rpcPeriodId rpcPeriodId, long atTime)
        {
            Logger?.LogVerbose($"TaggingSessionClient - A period end {rpcPeriodId.Id} has been notified.");
            PeriodEnded?.Invoke(this, DataConversion.FromGrpc(rpcPeriodId), ServerToLocalTime(atTime));
        }

        private void NotifyPeriodMetadataUpdated(rpcPeriodId rpcPeriodId, rpcMetadata rpcMetadata)
        {
            Logger?.LogVerbose($"TaggingSessionClient - A period metadata update for {rpcPeriodId.Id} has been notified");
            PeriodAnnotated?.Invoke(this, DataConversion.FromGrpc(rpcPeriodId), DataConversion.FromGrpc(rpcMetadata));
        }
    }
}
