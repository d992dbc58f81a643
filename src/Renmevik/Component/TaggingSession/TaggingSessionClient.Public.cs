/*
 * Keeps a session running on the local side: the server-to-local event id map, the conversions
 * between local clock ticks and server ticks, the rounds estimating the offset between the two
 * clocks, and the notification subscription with automatic reconnection. Each clock round reads
 * the local clock around GetSessionTimeAsync, stores the sample and re-estimates m_tsOffset under
 * m_clockSynchronizationLock, then reschedules itself. When the notification stream ends
 * unexpectedly, the connection becomes Broken and ReconnectAsync is retried every 15 seconds,
 * renewing the registration token when the subscription fails with an invalid-argument error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Grpc.Core;
using TaggingSessionService;

namespace Renmevik.Component.TaggingSession
{
    internal partial class TaggingSessionClient
    {
        /// <summary>
        /// Dictionary.Add throws on a duplicate server id, and on a null one.
        /// </summary>
        public void AddSharedToLocalEventMap(string serverId, long localId)
        {
            m_serverToLocalEventId.Add(serverId, localId);
        }

        public bool HasLocalEventInMap(long localId)
        {
            // Scans every value, so the cost grows with the number of mapped events.
            return m_serverToLocalEventId.ContainsValue(localId);
        }

        public bool HasSharedEventInMap(string serverId)
        {
            return m_serverToLocalEventId.ContainsKey(serverId);
        }

        public string SharedIdForLocalEventId(long eventId)
        {
            // If several server ids share this local id, one of them is returned; a local id that
            // is not mapped returns null.
            if (!m_serverToLocalEventId.ContainsValue(eventId)) return null;

            return m_serverToLocalEventId.FirstOrDefault(x => x.Value == eventId).Key;
        }

        public long LocalIdForSharedEventId(string serverEventId)
        {
            // -1 marks a server id with no local mapping.
            if (!m_serverToLocalEventId.ContainsKey(serverEventId)) return -1;

            return m_serverToLocalEventId[serverEventId];
        }

        public bool RemoveSharedToLocalEventMap(string serverEventId)
        {
            return m_serverToLocalEventId.Remove(serverEventId);
        }

        public async Task<Tuple<long, long>> GetSessionTimeAsync(CancellationToken cancellationToken = default)
        {
            // Besides returning (server time, server scale), this is the only place m_scaleServer
            // is set, so the conversions need at least one successful call first; the clock rounds
            // make it.
            if (m_serviceClient == null) return null;

            rpcSessionTime reply = null;
            try
            {
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                reply = await m_serviceClient.GetSessionTimeAsync(new rpcRegistrationToken(m_registrationToken), callOptions);
                m_scaleServer = reply.Scale;
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to get current time session of tagging session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }

            return new Tuple<long, long>(reply.Time, reply.Scale);
        }

        /// <summary>
        /// Scales local ticks to server ticks and adds the offset: with clock scale 1000, server
        /// scale 10,000,000 and offset 5,000,000, local 1000 becomes 10,000,000 + 5,000,000 =
        /// 15,000,000. -1 stays -1, and every time becomes -1 before synchronization.
        /// </summary>
        private long LocalToServerTime(long localTime)
        {
            lock (m_clockSynchronizationLock)
            {
                if (localTime == -1) return -1;

                if (m_tsOffset == long.MinValue) return -1;

                return (long)((double)localTime * m_scaleServer / m_clock.Scale) + m_tsOffset;
            }
        }

        /// <summary>
        /// Inverse of LocalToServerTime: 15,000,000 becomes (15,000,000 − 5,000,000) × 1000 /
        /// 10,000,000 = 1000 with the same values.
        /// </summary>
        private long ServerToLocalTime(long serverTime)
        {
            lock (m_clockSynchronizationLock)
            {
                if (m_tsOffset == long.MinValue) return -1;

                if (serverTime == -1) return -1;

                return (long)((double)(serverTime - m_tsOffset) * m_clock.Scale / m_scaleServer);
            }
        }

        /// <summary>
        /// Durations take no offset, so only the two scales matter and no synchronization check is
        /// made here.
        /// </summary>
        private long LocalToServerSpan(long localSpan)
        {
            lock (m_clockSynchronizationLock)
            {
                if (m_clock.Scale == 0) return long.MinValue;

                return (long)((double)localSpan * m_scaleServer / m_clock.Scale);
            }
        }

        private void LaunchClockSynchronization()
        {
            // The round is started without being awaited; it keeps itself going through delays and
            // ContinueWith until this token is cancelled or the proxy is gone.
            m_cancelClockSynchronizationTokenSource = new CancellationTokenSource();
            UpdateClockSynchronizationAndScheduleNext(m_cancelClockSynchronizationTokenSource.Token);
        }

        private void CancelAndResetClockSynchronization()
        {
            // Holding the lock keeps AddSamplePoint from running between the cancel and the reset,
            // and AddSamplePoint's own token check then drops any sample still in flight from the
            // old chain.
            lock (m_clockSynchronizationLock)
            {
                if (m_cancelClockSynchronizationTokenSource != null)
                {
                    m_cancelClockSynchronizationTokenSource.Cancel();
                    m_cancelClockSynchronizationTokenSource.Dispose();
                    m_cancelClockSynchronizationTokenSource = null;
                }

                // Resetting the index hides the old buffer slots, because the estimate only reads
                // the first min(index, samplingWindow) slots.
                m_tsOffset = long.MinValue;
                m_samplingIndex = 0;
            }
        }

        private async Task FetchSamplingPoint(CancellationToken cancellationToken)
        {
            if (m_clock == null) return;

            if (m_serviceClient == null) return;

            // A reading of 0 is treated as a clock not yet started, and the round adds no sample.
            long tlTx = m_clock.Time;
            if (tlTx == 0) return;

            var tsForTl = await GetSessionTimeAsync(cancellationToken);
            if (tsForTl == null) return;

            long tlRx = m_clock.Time;

            // The server time is paired with the midpoint of the request's round trip: tlTx 2000
            // and tlRx 2100 give tl 2050.
            long tl = (tlTx + tlRx) / 2;

            Logger?.LogVerbose($"TaggingSessionClient - Adding sample tl = {tl} ({(double)tl / m_clock.Scale} sec.) ts = {tsForTl.Item1} ({(double)tsForTl.Item1 / tsForTl.Item2} sec.) for clock offset estimation");
            Logger?.LogVerbose($">>> The 'GetSessionTime' request took {tlRx - tlTx} ({(double)(tlRx - tlTx) / m_clock.Scale} sec.)");

            // Computed only for the log: with clock scale 1000, tl 2050 is 2.05 s, and a server
            // time of 25,000,000 at scale 10,000,000 gives 25,000,000 − 20,500,000 = 4,500,000.
            long serviceOffset = (long)(tsForTl.Item1 - ((double)tl / m_clock.Scale) * m_scaleServer);
            Logger?.LogVerbose($">>>> This sample alone would lead to an offset of {serviceOffset} ({(double)serviceOffset / m_scaleServer} sec)");

            AddSamplePoint(tlTx, tlRx, tsForTl.Item1, cancellationToken);
        }

        private void AddSamplePoint(long localTimeTx, long localTimeRx, long serverTime, CancellationToken cancellationToken)
        {
            lock (m_clockSynchronizationLock)
            {
                if (cancellationToken.IsCancellationRequested) return;

                // Once samplingWindow samples exist, each new one overwrites the oldest.
                m_timeSamples[m_samplingIndex % samplingWindow] = new Tuple<long, long, long>(localTimeTx, localTimeRx, serverTime);
                m_samplingIndex++;

                UpdateClockOffsetEstimation(cancellationToken);
            }
        }

        private void UpdateClockOffsetEstimation(CancellationToken cancellationToken)
        {
            lock (m_clockSynchronizationLock)
            {
                if (cancellationToken.IsCancellationRequested) return;

                // Find the expected value
                int availableSamplingCount = m_samplingIndex < samplingWindow ? m_samplingIndex : samplingWindow;
                // The mean round trip over the stored samples sets the filter threshold for the
                // second pass; at least one sample exists here because AddSamplePoint has just
                // added one.
                double expectedValue = 0;
                for (int i = 0; i < availableSamplingCount; i++)
                {
                    expectedValue += m_timeSamples[i % samplingWindow].Item2 - m_timeSamples[i % samplingWindow].Item1;
                }
                expectedValue = expectedValue / availableSamplingCount;

                // find the average value of samples having less transmission time than 130% of the transmission time of expected value

                double sumTs = 0;
                double sumTl = 0;
                int usedSampleCount = 0;
                for (int i = 0; i < availableSamplingCount; i++)
                {
                    // Samples whose round trip exceeds 1.3 times the mean are dropped: round trips
                    // 100, 100 and 400 give a mean of 200 and a limit of 260, so only the first
                    // two are used.
                    if (m_timeSamples[i % samplingWindow].Item2 - m_timeSamples[i % samplingWindow].Item1 <= 1.3f * expectedValue)
                    {
                        sumTs += m_timeSamples[i % samplingWindow].Item3;
                        sumTl += (m_timeSamples[i % samplingWindow].Item1) / 2 + (m_timeSamples[i % samplingWindow].Item2) / 2;

                        usedSampleCount++;
                    }
                }

                // The offset is the mean server time minus the mean local midpoint expressed in
                // server ticks; if no sample qualifies, the previous offset is kept.
                if (usedSampleCount > 0)
                    m_tsOffset = (long)((sumTs - (sumTl / m_clock.Scale) * m_scaleServer) / usedSampleCount);
                Logger?.LogVerbose($"TaggingSessionClient - Clock offset estimation. Offset = {m_tsOffset} ({(double)m_tsOffset / m_scaleServer} sec) ({availableSamplingCount} available samples, {usedSampleCount} used samples)");
            }
        }

        private async Task UpdateClockSynchronizationAndScheduleNext(CancellationToken cancellationToken)
        {
            if (m_serviceClient == null) return;

            if (cancellationToken.IsCancellationRequested) return;

            // A failed round does not end the chain; only cancellation, including of the 10 s wait
            // after a failure, reaches the outer catch and stops it.
            try
            {
                try
                {
                    await FetchSamplingPoint(cancellationToken);
                }
                catch (TaggingSessionException)
                {
                    // A round that fails, as while the service can't be reached, adds no sample,
                    // and the next one waits 10 s more instead of ending the chain.
                    await Task.Delay(10000, cancellationToken);
                }

                // Rounds run every 5 ms while no sample exists, for instance while the local clock
                // still reads 0, then every second until the buffer holds samplingWindow samples,
                // then every 10 s.
                int delay = 10000; // 10 sec
                if (m_samplingIndex < samplingWindow)
                    delay = m_samplingIndex == 0 ? 5 : 1000; // just after clock assignment => process asap
                else
                    delay = 10000; // 10 sec

                if (cancellationToken.IsCancellationRequested) return;

                // ContinueWith runs even when the delay is cancelled, so the antecedent's state
                // decides whether the chain goes on; awaiting it covers only the start of the next
                // round, not its completion.
                await Task.Delay(delay, cancellationToken).ContinueWith(async antecedent =>
                {
                    if (!antecedent.IsCanceled && !antecedent.IsFaulted)
                    {
                        await UpdateClockSynchronizationAndScheduleNext(cancellationToken);
                    }
                });
            }
            catch
            {
                // cancelled
            }
        }

        internal async Task SubscribeToNotificationAsync(CancellationToken cancellationToken = default)
        {
            AsyncServerStreamingCall<rpcSessionNotification> ss;
            try
            {
                // Connecting is set only from Disconnected; a reconnection from Broken stays
                // Broken until the stream opens.
                if (ConnectionState == ConnectionState.Disconnected)
                    ConnectionState = ConnectionState.Connecting;

                // The streaming call gets no cancellation token; the token passed in only bounds
                // the wait for the first message.
                ss = m_serviceClient.SubscribeToSession(new rpcRegistrationToken(m_registrationToken));
                // The first message only confirms that the stream is open and is not passed to
                // HandleSessionNotification.
                await ss.ResponseStream.MoveNext(cancellationToken);

                ConnectionState = ConnectionState.Connected;
            }
            catch (Exception ex)
            {
                // A failure while leaving counts as Disconnected; any other failure leaves the
                // connection Broken.
                ConnectionState = (ConnectionState == ConnectionState.Disconnecting || ConnectionState == ConnectionState.Disconnected) ? ConnectionState.Disconnected : ConnectionState.Broken;
                Logger?.LogError($"TaggingSessionClient - Subscription to the session {m_sessionId} has failed", ex);
                throw new TaggingSessionException(ex);
            }

            // Not awaited: the listening loop runs on its own, and this method returns once the
            // first message has arrived.
            ListenToNotificationStream(ss.ResponseStream);
        }

        /// <summary>
        /// As an async void method it must absorb every error itself; the stream is read without
        /// cancellation and ends only when the server closes it or the call fails.
        /// </summary>
        private async void ListenToNotificationStream(IAsyncStreamReader<rpcSessionNotification> stream)
        {
            try
            {
                while (await stream.MoveNext(CancellationToken.None))
                {
                    rpcSessionNotification notification = stream.Current;
                    HandleSessionNotification(notification);
                }
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - The notification stream reported an exception: {ex}");
            }
            finally
            {
                // Whether the stream ended normally or with an error, the state decides: a leave
                // has already set Disconnecting, so it ends Disconnected, and any other end is
                // Broken and triggers a reconnection.
                ConnectionState = (ConnectionState == ConnectionState.Disconnecting || ConnectionState == ConnectionState.Disconnected) ? ConnectionState.Disconnected : ConnectionState.Broken;
                if (ConnectionState == ConnectionState.Broken)
                {
                    Logger?.LogError($"TaggingSessionClient - The connection with server has been lost. Scheduling an automatic re-connection in {m_reconnectionInterval / 1000} sec.");
                    ScheduleReconnection();
                }
            }
        }

        private async Task ReconnectAsync()
        {
            // After LeaveSessionAsync has cleared the proxy, a pending reconnection does nothing.
            if (m_serviceClient == null) return;

            Logger?.LogInfo($"TaggingSessionClient - A reconnection to the service is attempted");

            try
            {
                Logger?.LogInfo($"TaggingSessionClient - Trying to subscribe with current registration token");
                // The current token is tried first; a dropped stream alone does not call for a new
                // one.
                await SubscribeToNotificationAsync(m_cancelReconnectTokenSource.Token);
                Logger?.LogInfo($"TaggingSessionClient - Subscription successful. RECONNECTED");
            }
            catch (Exception ex1)
            {
                if (IsServiceUnreachableException(ex1))
                {
                    Logger?.LogWarning($"TaggingSessionClient - Subscription failed. Service can not be reached. Scheduling new attempt in {(m_reconnectionInterval / 1000)} sec.");
                    ScheduleReconnection();
                }
                else if (IsInvalidArgumentException(ex1))
                {
                    // An invalid-argument error is taken as a rejected registration token: the
                    // session is rejoined for a new token and the subscription is retried once; an
                    // unreachable service during either step schedules another attempt.
                    Logger?.LogWarning($"TaggingSessionClient - Subscription failed because of invalid registration token. Will attempt now to renew registration token");
                    try
                    {
                        Logger?.LogInfo($"TaggingSessionClient - Trying to renew registration token for session {m_sessionId}");
                        await JoinSessionAsync(m_sessionId, m_cancelReconnectTokenSource.Token);
                        Logger?.LogInfo($"TaggingSessionClient - The renewal of the registration token for session {m_sessionId} was successful.");
                    }
                    catch (Exception ex2)
                    {
                        if (IsServiceUnreachableException(ex2))
                        {
                            Logger?.LogWarning($"TaggingSessionClient - The renewal of the registration token has failed. Service can not be reached. Scheduling new reconnection attempt in {(m_reconnectionInterval / 1000)} sec.");
                            ScheduleReconnection();
                            return;
                        }

                        Logger?.LogWarning($"TaggingSessionClient - The renewal of the registration token has failed. Error: {ex2}. Giving-up automatic reconnection");
                        // Cancellation, as from LeaveSessionAsync, ends as Disconnected; any other
                        // error ends as UnrecoverableError.
                        ConnectionState = (IsCancelException(ex2)) ? ConnectionState.Disconnected : ConnectionState.UnrecoverableError;
                        return;
                    }

                    try
                    {
                        Logger?.LogInfo($"TaggingSessionClient - Trying to renew subscription");
                        await SubscribeToNotificationAsync(m_cancelReconnectTokenSource.Token);
                        Logger?.LogInfo($"TaggingSessionClient - Subscription successful. RECONNECTED");
                    }
                    catch (Exception ex3)
                    {
                        if (IsServiceUnreachableException(ex3))
                        {
                            Logger?.LogWarning($"TaggingSessionClient- The renewal of the subscription has failed. Service can not be reached. Scheduling new reconnection attempt in {m_reconnectionInterval / 1000} sec.");
                            ScheduleReconnection();
                            return;
                        }

                        Logger?.LogWarning($"TaggingSessionClient- The renewal of the subscription has failed. Error: {ex3}. Giving-up automatic reconnection");
                        ConnectionState = (IsCancelException(ex3)) ? ConnectionState.Disconnected : ConnectionState.UnrecoverableError;
                        return;
                    }
                }
                else
                {
                    Logger?.LogWarning($"TaggingSessionClient - Subscription failed. Error: {ex1}. Giving-up automatic reconnection");
                    ConnectionState = (IsCancelException(ex1)) ? ConnectionState.Disconnected : ConnectionState.UnrecoverableError;
                }
            }
        }

        private bool IsServiceUnreachableException(Exception ex)
        {
            // Accepts either a wrapped TaggingSessionException, judged by its error code, or a raw
            // RpcException, judged by its gRPC status.
            if (ex is TaggingSessionException) return ((TaggingSessionException)ex).ErrorCode == ErrorCode.ServiceUnreachable;
            if (ex is RpcException) return ((RpcException)ex).StatusCode == StatusCode.Unavailable;
            return false;
        }

        private bool IsCancelException(Exception ex)
        {
            if (ex is TaggingSessionException) return ((TaggingSessionException)ex).ErrorCode == ErrorCode.UserCancelled;
            if (ex is RpcException) return ((RpcException)ex).StatusCode == StatusCode.Cancelled;
            return false;
        }

        private bool IsInvalidArgumentException(Exception ex)
        {
            if (ex is TaggingSessionException) return ((TaggingSessionException)ex).ErrorCode == ErrorCode.InvalidArgument;
            if (ex is RpcException) return ((RpcException)ex).StatusCode == StatusCode.InvalidArgument;
            return false;
        }

        private void ThrowExceptionOnInvalidClockState()
        {
            // Raises ClockNotInitialized without a clock, and ClocksNotSynchronized while the
            // clock reads 0 or no offset has been estimated.
            if (m_clock == null) throw new TaggingSessionException("The local clock has not been initialized", ErrorCode.ClockNotInitialized);

            if (m_clock.Time == 0 || m_tsOffset == long.MinValue)
                throw new TaggingSessionException("The clocks are not yet synchronized (the local clock has not started yet)", ErrorCode.ClocksNotSynchronized);

            if (m_tsOffset == long.MinValue) throw new TaggingSessionException("The clocks are not yet synchronized", ErrorCode.ClocksNotSynchronized);
        }

        private void ScheduleReconnection()
        {
            // Fire-and-forget: ContinueWith runs even when LeaveSessionAsync cancels the delay, so
            // IsCanceled is checked before ReconnectAsync runs.
            Task.Delay(m_reconnectionInterval, m_cancelReconnectTokenSource.Token).ContinueWith(async arg =>
            {
                if (!arg.IsCanceled)
                {
                    Logger?.LogWarning("TaggingSessionClient - Attempting reconnection..");
                    await ReconnectAsync();
                }
            });
        }

        private TaggingSessionClientProxy CreateServiceClient()
        {
            // Returning an existing proxy keeps one channel per client across rejoins.
            if (m_serviceClient != null) return m_serviceClient;

            // The option caps the channel's gRPC reconnect backoff at 5000 ms.
            var options = new[]
            {
                new ChannelOption("grpc.max_reconnect_backoff_ms", 5000) // 5 sec
            };

            var channel = new Channel(m_serviceEndPoint, ChannelCredentials.Insecure, options);
            m_serviceClient = new TaggingSessionClientProxy(channel);

            return m_serviceClient;
        }
    }
}
