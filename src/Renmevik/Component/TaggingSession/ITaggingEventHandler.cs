/*
 * Contract for adding, updating, removing and reading tagging events by string id, with an event
 * raised for each kind of change.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Renmevik.Component.TaggingSession
{
    public interface ITaggingEventHandler
    {
        event TaggingEventAddedHandler TaggingEventAdded;

        event TaggingEventUpdatedHandler TaggingEventUpdated;

        event TaggingEventRemovedHandler TaggingEventRemoved;

        /// <summary>
        /// Returns a string, the same type as the eventId the other methods take.
        /// </summary>
        Task<string> AddTaggingEventAsync(EventDescription eventInformation, CancellationToken cancellationToken = default(CancellationToken));

        Task RemoveTaggingEventAsync(string eventId, CancellationToken cancellationToken = default(CancellationToken));

        Task UpdateTaggingEventAsync(string eventId, EventDescription eventInformation, CancellationToken cancellationToken = default(CancellationToken));

        Task<EventDescription> GetTaggingEventAsync(string eventId, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// With no range given, rangeIn and rangeOut span every long value, from Int64.MinValue to
        /// Int64.MaxValue.
        /// </summary>
        Task<IDictionary<string, EventDescription>> GetTaggingEventsAsync(long rangeIn = Int64.MinValue, long rangeOut = Int64.MaxValue, CancellationToken cancellationToken = default(CancellationToken));
    }
}
