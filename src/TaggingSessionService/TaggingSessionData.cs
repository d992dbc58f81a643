using System.Collections.Concurrent;
using System.Collections.Generic;

namespace TaggingSessionService
{
    /// <summary>
    /// Describes a tagging session in service
    /// </summary>
    internal class TaggingSessionData
    {
        /// <summary>
        /// Initialize a new instance of the TaggingSessionData class reading the session description
        /// </summary>
        /// <param name="sessionDescription"></param>
        internal TaggingSessionData(rpcSessionInformation sessionDescription)
        {
            // A new session starts advertised, with empty collections rather than null ones.
            Advertised = true;
            // Stored by reference, so later changes to the caller's object show up here.
            SessionInformation = sessionDescription;
            TaggingEvents = new List<rpcTaggingEvent>();
            Filters = new List<rpcFilter>();
            Clients = new Dictionary<string, SessionClient>();
            
            //Create initial metadata
            RunningGame = null;
            // A null running game, period or game time means nothing is running yet.
            RunningPeriod = null;
            // One lock object for the session's whole lifetime; List and Dictionary are not
            // thread-safe, and this is the object provided for guarding them.
            SessionLock = new object();

            Games = new List<rpcGame>();
            // GameTimes is a field rather than a property, so it can be reassigned or passed by
            // ref directly.
            GameTimes = new List<rpcGameTime>();
            RunningGameTime = null;
        }

        /// <summary>
        /// Gets or set advertised state for this service
        /// </summary>
        internal bool Advertised { get; set; }

        /// <summary>
        /// Tracks session description
        /// </summary>
        internal rpcSessionInformation SessionInformation { get; set; }

        /// <summary>
        /// Tracks filters in this session
        /// </summary>
        internal List<rpcFilter> Filters { get; set; }

        /// <summary>
        /// Tracks clients in this session
        /// </summary>
        internal Dictionary<string, SessionClient> Clients { get; set; }
        
        /// <summary>
        /// Tracks session tagging events
        /// </summary>
        internal List<rpcTaggingEvent> TaggingEvents { get; set; }

        /// <summary>
        /// Tracks Running GameTime
        /// </summary>
        internal rpcGameTime RunningGameTime { get; set; }

        /// <summary>
        /// Tracks all games in this session
        /// </summary>
        internal List<rpcGame> Games { get; set; }

        /// <summary>
        /// Tracks Running Period
        /// </summary>
        internal rpcPeriod RunningPeriod { get; set; }

        /// <summary>
        /// Tracks Running Game
        /// </summary>
        internal rpcGame RunningGame { get; set; }

        /// <summary>
        /// Tracks all GameTimes in this session
        /// </summary>
        internal List<rpcGameTime> GameTimes;

        /// <summary>
        /// Gets the session internal lock
        /// </summary>
        internal object SessionLock { get; }
    }
}
