using Grpc.Core;

namespace TaggingSessionService
{
    /// <summary>
    /// Describes a service subscription
    /// </summary>
    internal class ServiceSubscription
    {
        /// <summary>
        /// Initializes a new instance of the instance of the ServiceSubscription class
        /// with the given subscription token and notification stream
        /// </summary>
        /// <param name="subscriptionToken">Subscription token</param>
        /// <param name="notificationStream">Stream used to send notifications</param>
        /// <param name="logger">Service logger</param>
        internal ServiceSubscription(string subscriptionToken, IServerStreamWriter<rpcServiceNotification> notificationStream, Renmevik.Component.TaggingSession.ILogger logger)
        {
            // The token is stored as given; no check is made here for null or duplicates.
            SubscriptionToken = subscriptionToken;
            // A non-null stream subscribes at once and starts the queue thread; a null one leaves
            // the notifier unsubscribed.
            Subscription = new StreamNotifier<rpcServiceNotification>(notificationStream);
            Subscription.Logger = logger;
        }

        /// <summary>
        /// Gets or sets the subscription token internally used to semaphore requests validity
        /// </summary>
        internal string SubscriptionToken { get; set; }

        /// <summary>
        /// Keeps track of client notification stream (null if not subscribed)
        /// </summary>
        internal StreamNotifier<rpcServiceNotification> Subscription { get; private set; }
    }
}
