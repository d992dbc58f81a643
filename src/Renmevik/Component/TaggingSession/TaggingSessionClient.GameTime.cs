/*
 * Starts, pauses, resumes, stops and corrects a game time on the server, and reports server-side
 * game time changes as local events. Every request first passes ThrowExceptionOnInvalidClockState,
 * then converts its local instant with LocalToServerTime, or a correction with LocalToServerSpan.
 * There is no -1 "now" substitution here: the caller supplies each local time, and a -1 passes
 * through LocalToServerTime unchanged. The two Notify methods, fed by HandleSessionNotification,
 * convert time points back to local ticks.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Grpc.Core;
using TaggingSessionService;

namespace Renmevik.Component.TaggingSession
{
    internal partial class TaggingSessionClient : IGameTimeHandler
    {
        public event GameTimeTransitionedHandler GameTimeTransitioned;
        public event GameTimeCorrectedHandler GameTimeCorrected;

        /// <summary>
        /// A time point pairs a local instant, sent in server ticks, with the caller's gameTime
        /// value, which is sent unconverted together with gameTimeFrequency; the returned string is
        /// the server's id for the new game time.
        /// </summary>
        public async Task<string> StartGameTimeAsync(GameTimeType type, long gameTimeFrequency, long time, long gameTime, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return null;

            ThrowExceptionOnInvalidClockState();

            rpcGameTimeId reply = null;
            try
            {
                rpcStartGameTimeRequest request = new rpcStartGameTimeRequest
                {
                    Type = DataConversion.ToGrpc(type),
                    Frequency = gameTimeFrequency,
                    GameTimePoint = new rpcGameTimePoint(LocalToServerTime(time), gameTime),
                    RegistrationToken = m_registrationToken
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                reply = await m_serviceClient.StartGameTimeAsync(request, callOptions);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to start a game time in session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }

            return reply.Value;
        }

        public async Task PauseGameTimeAsync(long time, long gameTime, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return;

            ThrowExceptionOnInvalidClockState();

            try
            {
                rpcPauseGameTimeRequest request = new rpcPauseGameTimeRequest
                {
                    GameTimePoint = new rpcGameTimePoint(LocalToServerTime(time), gameTime),
                    RegistrationToken = m_registrationToken
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                await m_serviceClient.PauseGameTimeAsync(request, callOptions);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to pause a game time in session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }
        }

        public async Task ResumeGameTimeAsync(long time, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return;

            ThrowExceptionOnInvalidClockState();

            try
            {
                // Resume carries only the instant; no game time value is sent.
                rpcResumeGameTimeRequest request = new rpcResumeGameTimeRequest
                {
                    Time = LocalToServerTime(time),
                    RegistrationToken = m_registrationToken
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                await m_serviceClient.ResumeGameTimeAsync(request, callOptions);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to resume a game time in session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }
        }

        public async Task StopGameTimeAsync(long time, long gameTime, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return;

            ThrowExceptionOnInvalidClockState();

            try
            {
                rpcStopGameTimeRequest request = new rpcStopGameTimeRequest
                {
                    GameTimePoint = new rpcGameTimePoint(LocalToServerTime(time), gameTime),
                    RegistrationToken = m_registrationToken
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                await m_serviceClient.StopGameTimeAsync(request, callOptions);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to stop a game time in session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }
        }

        public async Task CorrectGameTimeAsync(long correction, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return;

            ThrowExceptionOnInvalidClockState();

            try
            {
                // A correction is a duration, so only the tick rates apply and no offset: with
                // clock scale 1000 and server scale 10,000,000, a correction of 500 local ticks is
                // sent as 5,000,000. A clock scale of 0 sends long.MinValue.
                rpcCorrectGameTimeRequest request = new rpcCorrectGameTimeRequest
                {
                    DeltaTime = LocalToServerSpan(correction),
                    RegistrationToken = m_registrationToken
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                await m_serviceClient.CorrectGameTimeAsync(request, callOptions);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to correct a game time in session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }
        }

        public async Task<string> GetCurrentGameTimeIdAsync(CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return null;

            ThrowExceptionOnInvalidClockState();

            rpcGameTimeId reply = null;
            try
            {
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                reply = await m_serviceClient.GetCurrentGameTimeIdAsync(new rpcRegistrationToken(m_registrationToken), callOptions);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to get currentgame time id in session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }

            // The server's invalid game time id means there is no current game time and is
            // returned as null.
            return reply.Value != rpcGameTimeId.Invalid.Value ? reply.Value : null;
        }

        public async Task<IGameTime> GetGameTimeAsync(string gameTimeId, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return null;

            ThrowExceptionOnInvalidClockState();

            try
            {
                rpcGetGameTimeRequest request = new rpcGetGameTimeRequest
                {
                    GameTimeId = gameTimeId,
                    RegistrationToken = m_registrationToken
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                var reply = await m_serviceClient.GetGameTimeAsync(request, callOptions);
                // The game time's server instants are turned into local ticks by ServerToLocalTime
                // during conversion.
                return DataConversion.FromGrpc(reply, ServerToLocalTime);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"Failed to get the game time {gameTimeId} in session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }
        }

        private void NotifyGameTimeTransitioned(string gameTimeId, rpcGameTimeState newstate, rpcGameTimePoint rpcTimePoint)
        {
            Logger?.LogVerbose($"TaggingSessionClient - A game time transition {gameTimeId} has been notified.");
            // Both the new state and the time point are converted; the point's server instant
            // becomes local ticks with the offset current at this moment.
            GameTimeTransitioned?.Invoke(this, gameTimeId, DataConversion.FromGrpc(newstate), DataConversion.FromGrpc(rpcTimePoint, ServerToLocalTime));
        }

        private void NotifyGameTimeCorrected(string gameTimeId, rpcGameTimePoint newPoint)
        {
            Logger?.LogVerbose($"TaggingSessionClient - A game time correction for {gameTimeId} has been notified");
            // Only the corrected time point is forwarded, in local ticks, not the size of the
            // correction.
            GameTimeCorrected?.Invoke(this, gameTimeId, DataConversion.FromGrpc(newPoint, ServerToLocalTime));
        }
    }
}
