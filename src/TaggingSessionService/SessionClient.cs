using System;
using System.Collections.Concurrent;
using System.Linq;
using Renmevik.Component.TaggingSession;

namespace TaggingSessionService
{
    /// <summary>
    /// Describes a client of a session
    /// </summary>
    internal class SessionClient
    {
        /// <summary>
        /// Gets the client internal public ID set at construction.
        /// Note that this is different from client id set by the user.
        /// </summary>
        internal string PublicId { get; }

        /// <summary>
        /// Initializes a new instance of the SessionClient
        /// </summary>
        internal SessionClient(ILogger logger)
        {
            // A fresh GUID for each instance, independent of any ID carried in ClientInformation.
            PublicId = Guid.NewGuid().ToString();
            // Starts with no stream, so notifications posted before Subscribe are dropped.
            Subscription = new StreamNotifier<rpcSessionNotification>();
            Subscription.Logger = logger;
            Activity = rpcActivityReport.None;
        }

        /// <summary>
        /// Gets or set client information
        /// </summary>
        internal rpcClientInformation ClientInformation { get; set; }
        
        /// <summary>
        /// Keeps track of client notification stream (null if not subscribed)
        /// </summary>
        internal StreamNotifier<rpcSessionNotification> Subscription { get; private set; }

        /// <summary>
        /// Describes current client activity
        /// </summary>
        internal rpcActivityReport Activity { get; set; }
    }
}
