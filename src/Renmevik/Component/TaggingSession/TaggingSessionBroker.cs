using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Grpc.Core;
using Google.Protobuf.WellKnownTypes;
using TaggingSessionService;

namespace Renmevik.Component.TaggingSession
{   
    /// <summary>
    /// The TaggingSessionBroker is the entry point to interact with a remote service implementing the collaborative tagging
    /// functionality.
    /// </summary>
    public class TaggingSessionBroker : ITaggingSessionBroker
    {
        /// <summary>
        /// Create a TaggingSessionBroker
        /// </summary>
        public TaggingSessionBroker()
        {
            Logger = new ConsoleLogger();
        }

        /// <summary>
        /// Gets or sets the logger for the broker and all the clients that it generates.
        /// The default logger is a console logger that writes into the standard error stream. Set to null to disable the logging.
        /// </summary>
        public ILogger Logger { get; set; }

        /// <summary>
        /// Gets the default TCP/IP port proposed for connecting to a tagging session service.
        /// </summary>
        public static int DefaultPort
        {
            get
            {
                return TaggingSessionServiceImp.RecommendedPort;
            }
        }

        /// <summary>
        /// Connect to a tagging session service at a given endpoint.
        /// If the broker is already connected to that service's endpoint, nothing is done, 
        /// otherwise the broker connects to the new service.
        /// </summary>
        /// <param name="endPoint">The target service's endpoint expressed as a <host>:<port> string. For example 192.168.1.14:13380</param>
        /// <param name="cancellationToken">The token to cancel asynchronous tasks</param>
        /// <exception cref="TaggingSessionException">The connection failed.</exception>
        public async Task ConnectAsync(string endPoint, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null endpoint is treated as a request to disconnect. It compares unequal to any
            // stored endpoint, so the current service is dropped and nothing new is connected.
            if (IsConnectedTo(endPoint))
                // Already connected to that end point - Nothing to do
                return;

            try
            {
                // Disconnecting first is what keeps a single client and subscription per broker;
                // otherwise the previous notification stream would keep running.
                if (m_serviceClient != null)
                    // If currently connected to a service, disconnect first
                    await DisconnectFromServerAsync(cancellationToken);

                // The endpoint is stored before connecting, so EndPoint still reports it after a
                // failed attempt.
                m_serviceEndPoint = endPoint;
                if (m_serviceEndPoint != null)
                    // Connect to the new service if the new end point is not null
                    await ConnectToServerAsync(cancellationToken);
            }
            catch (Exception ex)
            {
                if (Logger != null)
                    Logger.LogError(String.Format("Failed connecting to the service at {0}", endPoint), ex);

                throw new TaggingSessionException(ex);
            }
        }

        /// <summary>
        /// Disconnect the broker from its session service
        /// </summary>
        /// <param name="cancellationToken">The token to cancel asynchronous tasks</param>
        public async Task DisconnectAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            // The check uses the endpoint, not the client, but DisconnectFromServerAsync returns
            // early itself when there is no client.
            if (m_serviceEndPoint != null)
                await DisconnectFromServerAsync(cancellationToken);
        }

        /// <summary>
        /// Gets the endpoint of the most recently connected session service, or null if there is no 
        /// prior effective connection.
        /// </summary>
        public string EndPoint
        {
            get { return m_serviceEndPoint; }
        }

        /// <summary>
        /// Returns true if the broker is currently connected to a service
        /// endpoint.
        /// </summary>
        /// <param name="endPoint">The endpoint of the target session service</param>
        /// <returns>True if connected</returns>
        public bool IsConnectedTo(string endPoint)
        {
            // A broker counts as connected only when the client exists and a subscription token is
            // set. A client that exists without a subscription therefore makes ConnectAsync
            // reconnect, even to the same endpoint.
            return ((m_serviceClient != null) && !String.IsNullOrEmpty(m_subscriptionToken) && (m_serviceEndPoint == endPoint));
        }

        /// <summary>
        /// Create a new tagging session.
        /// </summary>
        /// <param name="sessionInformation">Basic information about the tagging session</param>
        /// <param name="cancellationToken">The token to cancel asynchronous tasks</param>
        /// <returns>The Id of the newly created session.</returns>
        /// <exception cref="TaggingSessionException">If the session cannot be created</exception>
        public async Task<string> CreateTaggingSessionAsync(TaggingSessionInformation sessionInformation, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Null fields are sent as empty strings because protobuf string fields do not accept
            // null. An empty SessionId is passed to the server as is.
            var description = new rpcSessionInformation()
            {
                Name = sessionInformation.Title != null ? sessionInformation.Title : String.Empty,
                Description = sessionInformation.Description != null ? sessionInformation.Description : String.Empty,
                SessionId = sessionInformation.Id != null ? sessionInformation.Id : String.Empty,
            };

            var callOptions = new CallOptions(cancellationToken: cancellationToken);
            rpcSessionId sessionId = null;
            try
            {
                // m_serviceClient is null until ConnectAsync succeeds; calling this method before
                // that throws, and the catch wraps the error in a TaggingSessionException.
                sessionId = await m_serviceClient.CreateTaggingSessionAsync(description, callOptions);
            }
            catch (Exception ex)
            {
                if (Logger != null)
                    Logger.LogError("Failed to create a tagging session", ex);

                throw new TaggingSessionException(ex);
            }
            // sessionId is always set here, because a failed call has already thrown.
            return sessionId.Value;
        }

        /// <summary>
        /// Close a tagging session
        /// </summary>
        /// <param name="sessionId">The id of the tagging session</param>
        /// <param name="cancellationToken">The token to cancel asynchronous tasks</param>
        /// <exception cref="TaggingSessionException">If the session cannot be closed</exception>
        public async Task CloseTaggingSessionAsync(string sessionId, CancellationToken cancellationToken = default(CancellationToken))
        {
            var rpc_sessionId = new rpcSessionId(sessionId);

            try
            {
                var callOptions = new CallOptions(cancellationToken: cancellationToken);
                await m_serviceClient.CloseTaggingSessionAsync(rpc_sessionId, callOptions);
            }
            catch (Exception ex)
            {
                if (Logger != null)
                    Logger.LogError(string.Format("Failed closing the tagging session {0}", sessionId), ex);

                throw new TaggingSessionException(ex);
            }
        }

        /// <summary>
        /// Retrieve the list of all the tagging sessions currently available on the remote service
        /// </summary>
        /// <param name="cancellationToken">The token to cancel asynchronous tasks</param>
        /// <returns>List of tagging sessions</returns>
        /// <exception cref="TaggingSessionException">If the session list cannot be retrieved</exception>
        public async Task<IEnumerable<TaggingSessionInformation>> GetAvailableTaggingSessionsAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            var callOptions = new CallOptions(cancellationToken: cancellationToken);
            List<TaggingSessionInformation> sessionList = new List<TaggingSessionInformation>();
            try
            {
                var rpcResult = await m_serviceClient.GetAvailableTaggingSessionsAsync(new rpcEmpty(), callOptions);

                // The result is fully copied into a list inside the try, so mapping errors such as
                // a missing SessionDescription are also reported as TaggingSessionException.
                foreach (var s in rpcResult.Sessions)
                {
                    var tsi = new TaggingSessionInformation
                    {
                        Id = s.SessionId.Value,
                        Title = s.SessionDescription.Name,
                        Description = s.SessionDescription.Description
                    };
                    sessionList.Add(tsi);
                }
            }
            catch (Exception ex)
            {
                if (Logger != null)
                    Logger.LogError("Failed to retrieve the tagging sessions", ex);

                throw new TaggingSessionException(ex);
            }

            return sessionList;
        }

        /// <summary>
        /// Connect and join an existing tagging session on the remote service
        /// </summary>
        /// <param name="sessionId">The id of the tagging session</param>
        /// <param name="clientName">The name of the participant joining the session, as presented to other potential participants</param>
        /// <param name="cancellationToken">The token to cancel asynchronous tasks</param>
        /// <returns>The newly instanciated ITaggingSessionClient, null on failure</returns>
        /// <exception cref="TaggingSessionException">If the client cannot subscribe to the session</exception>
        public async Task<ITaggingSessionClient> JoinSessionAsync(string sessionId, string clientName, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Create a new tagging session client 
            var taggingSessionClient = new TaggingSessionClient(m_serviceEndPoint, clientName);
            // The client shares the broker's logger at creation time; changing Broker.Logger later
            // does not update clients that already exist.
            taggingSessionClient.Logger = Logger;

            // Attempt to join a tagging session
            try
            {
                // Joining comes before subscribing, so notifications start only once the
                // participant is in the session. Either failure is wrapped; the partly initialised
                // client is not returned.
                await taggingSessionClient.JoinSessionAsync(sessionId, cancellationToken);
                await taggingSessionClient.SubscribeToNotificationAsync(cancellationToken);
            }
            catch (Exception ex)
            {
                if (Logger != null)
                    Logger.LogError("Failed to initialize a TaggingSessionClient", ex);

                throw new TaggingSessionException(ex);
            }

            return taggingSessionClient;
        }

        public event SessionListChangedHandler SessionListChanged;

        // Private Methods
        async private Task ConnectToServerAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            if (String.IsNullOrEmpty(m_serviceEndPoint))
                throw new TaggingSessionException("The service end point has not been initialized", ErrorCode.InvalidOperation);

            try
            {
                // Create a client proxy generate from the protobuf
                m_serviceClient = CreateServiceClient();

                // Attempt to reach the service to make sure its alive
                var callOptions = new CallOptions(cancellationToken: cancellationToken);
                // This probe fails fast on an unreachable host before a subscription token is
                // created; any failure falls through to the catch, which clears the token and
                // shuts the client down.
                await m_serviceClient.IsReachableAsync(new rpcEmpty(), callOptions);

                // Subscribe to service notification
                m_subscriptionToken = Guid.NewGuid().ToString();
                // The first message on the subscription stream is consumed and discarded; it only
                // shows that the server accepted the token before listening starts.
                var response = m_serviceClient.SubscribeToService(new rpcSubscriptionToken(m_subscriptionToken));
                
                // Wait for response
                await response.ResponseStream.MoveNext(cancellationToken);

                // Fire the notification stream
                StartListenSessionListingNotification(response.ResponseStream);
            }
            catch (Exception ex)
            {
                // Failed to connect to the service
                m_subscriptionToken = null;

                // Cleanup runs before the rethrow, so after a failure m_serviceClient is null and
                // IsConnectedTo returns false.
                if (Logger != null)
                    Logger.LogError(String.Format("Failed connecting the service at {0}", m_serviceEndPoint), ex);

                // Shutdown the service client
                await ShutdownServiceClient();

                // Rethrow
                throw new TaggingSessionException(ex);
            }
        }

        /// <summary>
        /// Declared async void so it runs detached from the connect call: ConnectToServerAsync
        /// returns once the first message is read, and any later stream failure is only logged
        /// here, never raised to a caller.
        /// </summary>
        async private void StartListenSessionListingNotification(IAsyncStreamReader<rpcServiceNotification> notificationStream)
        {
            try
            {
                // The loop runs until the server ends the stream or the read throws; it ignores
                // the caller's token, so only shutting down the service client stops it.
                while (await notificationStream.MoveNext(CancellationToken.None))
                {
                    var notification = notificationStream.Current;
                    HandleServiceNotification(notification);
                }
            }
            catch (Exception ex)
            {
                if (Logger != null)
                    Logger.LogError("The notification stream reported an exception", ex);

            }
        }

        private void HandleServiceNotification(rpcServiceNotification notification)
        {
            // Connected needs no action here, and any other notification case is ignored.
            switch (notification.NotificationCase)
            {
                case rpcServiceNotification.NotificationOneofCase.Connected:
                    break;

                case rpcServiceNotification.NotificationOneofCase.SessionListChanged:
                    NotifySessionListChanged(notification.SessionListChanged);
                    break;
            }
        }

        /// <summary>
        /// Raised on the stream-reading thread. The whole new list is sent, not a diff, and an
        /// empty list means the server has no sessions.
        /// </summary>
        private void NotifySessionListChanged(rpcTaggingSessions sessionList)
        {
            List<TaggingSessionInformation> tsiList = new List<TaggingSessionInformation>();
            foreach (var s in sessionList.Sessions)
            {
                var tsi = new TaggingSessionInformation
                {
                    Id = s.SessionId.Value,
                    Title = s.SessionDescription.Name,
                    Description = s.SessionDescription.Description
                };
                tsiList.Add(tsi);
            }

            SessionListChanged?.Invoke(this, tsiList);

        }

        async private Task DisconnectFromServerAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            if (m_serviceClient == null)
                return;

            // If subscription token is null it means the client side has not been subscribe to service notification
            if (String.IsNullOrEmpty(m_subscriptionToken))
            {
                // No subscription needed for the client - just close the connection with the service
                await ShutdownServiceClient();
                return;
            }

            // Unsubscribe the client from receiving notification form the server service
            var callOptions = new CallOptions(cancellationToken: cancellationToken);
            // Whether unsubscribe succeeds or fails, the token is cleared and the client shut
            // down, so the broker always ends disconnected; only the exception differs.
            try
            {
                // Unsubscribe the client
                await m_serviceClient.UnsubscribeFromServiceAsync(new rpcSubscriptionToken(m_subscriptionToken), callOptions);

                // Reset the subscription token
                m_subscriptionToken = null;

                // Shutdown the client
                await ShutdownServiceClient();
            }
            catch (Exception ex)
            {
                m_subscriptionToken = null;

                // Shutdown the client
                await ShutdownServiceClient();

                if (Logger != null)
                    Logger.LogError("Failed to disconnect from service", ex);

                // Rethrow
                throw new TaggingSessionException(ex);
            }
        }

        /// <summary>
        /// Errors from ShutdownAsync are swallowed so that the field is always reset to null, even
        /// when the channel is already broken.
        /// </summary>
        async private Task ShutdownServiceClient()
        {
            if (m_serviceClient == null)
                return;
            try
            {
                await m_serviceClient.ShutdownAsync();
            }
            catch
            {
                // Ignore any exception at this point
            }
            m_serviceClient = null;
        }

        private TaggingSessionClientProxy CreateServiceClient()
        {
            // Returns the existing proxy instead of opening a second channel.
            if (m_serviceClient != null)
                return m_serviceClient;

            // Client configuration
            const string MaxReconnectBackoffMs = "grpc.max_reconnect_backoff_ms";
            // Caps the gRPC reconnect backoff at 5000 ms, so a dropped channel retries at least
            // every 5 seconds instead of waiting for the library's longer default.
            ChannelOption[] options = { new ChannelOption(MaxReconnectBackoffMs, 5000) };

            // create channel
            Channel channel = new Channel(m_serviceEndPoint, ChannelCredentials.Insecure, options);

            // create client
            m_serviceClient = new TaggingSessionClientProxy(channel);

            // return ref
            return m_serviceClient;
        }

        private string m_serviceEndPoint;
        private TaggingSessionClientProxy m_serviceClient;
        private string m_subscriptionToken;
    }

}
