/*
 * Adds, updates, removes and reads tagging events on the server, and reports server-side changes
 * to them as local events. DataConversion converts descriptions with LocalToServerTime on the way
 * out and ServerToLocalTime on the way back, so callers see local ticks and the wire carries
 * server ticks. Add and update require synchronized clocks. Remove and the two read methods skip
 * that check, and times read before synchronization come back as -1. HandleSessionNotification
 * calls the Notify methods.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Grpc.Core;
using TaggingSessionService;

namespace Renmevik.Component.TaggingSession
{
    internal partial class TaggingSessionClient
    {
        public event TaggingEventAddedHandler TaggingEventAdded;
        public event TaggingEventUpdatedHandler TaggingEventUpdated;
        public event TaggingEventRemovedHandler TaggingEventRemoved;

        public async Task<string> AddTaggingEventAsync(EventDescription eventDescription, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return null;

            ThrowExceptionOnInvalidClockState();

            rpcTaggingEventId reply = null;
            try
            {
                rpcTaggingEventInformation grpcEventInformation = DataConversion.ToGrpc(eventDescription, LocalToServerTime);
                rpcAddEventRequest request = new rpcAddEventRequest
                {
                    EventInformation = grpcEventInformation,
                    RegistrationToken = m_registrationToken
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                reply = await m_serviceClient.AddTaggingEventAsync(request, callOptions);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to add a tagging event the tagging session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }

            // The returned string is the id the server assigned to the new event.
            return reply.Value;
        }

        public async Task RemoveTaggingEventAsync(string eventId, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return;

            // No times are sent, so there is no clock check before this request.
            try
            {
                rpcIdentifyEventRequest request = new rpcIdentifyEventRequest
                {
                    EventId = eventId,
                    RegistrationToken = m_registrationToken
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                await m_serviceClient.RemoveTaggingEventAsync(request, callOptions);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to remove the tagging event {eventId} of tagging session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }
        }

        public async Task UpdateTaggingEventAsync(string eventId, EventDescription eventDescription, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return;

            ThrowExceptionOnInvalidClockState();

            try
            {
                rpcTaggingEventInformation grpcEventInformation = DataConversion.ToGrpc(eventDescription, LocalToServerTime);
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);

                rpcUpdateEventRequest request = new rpcUpdateEventRequest
                {
                    TaggingEvent = new rpcTaggingEvent { EventInformation = grpcEventInformation, Id = eventId },
                    RegistrationToken = m_registrationToken
                };
                await m_serviceClient.UpdateTaggingEventAsync(request, callOptions);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to update the tagging event {eventId} of tagging session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }
        }

        public async Task<EventDescription> GetTaggingEventAsync(string eventId, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return null;

            // No clock check here: before synchronization ServerToLocalTime yields -1 for every
            // time in the returned description.
            EventDescription eventDescription = null;
            try
            {
                rpcIdentifyEventRequest request = new rpcIdentifyEventRequest
                {
                    EventId = eventId,
                    RegistrationToken = m_registrationToken
                };
                CallOptions callOptions = new CallOptions(cancellationToken: cancellationToken);
                var reply = await m_serviceClient.GetTaggingEventAsync(request, callOptions);
                eventDescription = DataConversion.FromGrpc(reply.EventInformation, ServerToLocalTime);
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to retrieve the tagging event {eventId} of tagging session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }

            return eventDescription;
        }

        public async Task<IDictionary<string, EventDescription>> GetTaggingEventsAsync(long rangeIn = long.MinValue, long rangeOut = long.MaxValue, CancellationToken cancellationToken = default)
        {
            if (m_serviceClient == null) return null;

            Dictionary<string, EventDescription> taggingEvents = new Dictionary<string, EventDescription>();
            try
            {
                // long.MinValue and long.MaxValue mean an open bound and are sent unconverted;
                // other bounds become server ticks, so a lower bound of 1000 local ticks is sent
                // as 15,000,000 with clock scale 1000, server scale 10,000,000 and offset
                // 5,000,000. Before synchronization a converted bound becomes -1.
                rpcGetEventsRequest request = new rpcGetEventsRequest
                {
                    LowerBound = rangeIn != long.MinValue ? LocalToServerTime(rangeIn) : long.MinValue,
                    UpperBound = rangeOut != long.MaxValue ? LocalToServerTime(rangeOut) : long.MaxValue,
                    RegistrationToken = m_registrationToken
                };

                // The streaming call gets no cancellation token; the token only applies to each
                // wait for the next message, and leaving the using block disposes the call.
                using (AsyncServerStreamingCall<rpcTaggingEvent> rs = m_serviceClient.GetTaggingEvents(request))
                {
                    var streamResponse = rs.ResponseStream;

                    while (await streamResponse.MoveNext(cancellationToken))
                    {
                        rpcTaggingEvent reply = streamResponse.Current;
                        EventDescription eventDescription = DataConversion.FromGrpc(reply.EventInformation, ServerToLocalTime);
                        // Dictionary.Add throws on a repeated event id, which the catch rethrows
                        // as TaggingSessionException.
                        taggingEvents.Add(reply.Id, eventDescription);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger?.LogError($"TaggingSessionClient - Failed to retrieve the tagging events ({rangeIn} --> {rangeOut}) of tagging session {m_sessionId}", ex);
                throw new TaggingSessionException(ex);
            }

            return taggingEvents;
        }

        private void NotifyTaggingEventAdded(rpcTaggingEvent taggingEvent)
        {
            Logger?.LogVerbose($"TaggingSessionClient - An event addition has been notified. Event (as reported by service)  is {taggingEvent}");

            // Times are converted with the offset current when the notification is handled.
            EventDescription eventDescription = DataConversion.FromGrpc(taggingEvent.EventInformation, ServerToLocalTime);

            Logger?.LogVerbose($"TaggingSessionClient - Added event after conversion in local time is {eventDescription}");

            TaggingEventAdded?.Invoke(this, taggingEvent.Id, eventDescription);
        }

        private void NotifyTaggingEventUpdated(rpcTaggingEvent taggingEvent)
        {
            Logger?.LogVerbose($"TaggingSessionClient - An event update has been notified. Event  is {taggingEvent}");

            EventDescription eventDescription = DataConversion.FromGrpc(taggingEvent.EventInformation, ServerToLocalTime);

            TaggingEventUpdated?.Invoke(this, taggingEvent.Id, eventDescription);
        }

        private void NotifyTaggingEventRemoved(string taggingEventId)
        {
            Logger?.LogVerbose($"TaggingSessionClient - An event removal has been notified. Event Id  is {taggingEventId}");
            // Only the server id is forwarded; the server-to-local id map is left unchanged here.
            TaggingEventRemoved?.Invoke(this, taggingEventId);
        }
    }
}
