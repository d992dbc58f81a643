/*
 * Dispatches each message of the session notification stream to the matching handler according to
 * its oneof case. ListenToNotificationStream calls HandleSessionNotification once per message and
 * awaits the next one only after it returns, so dispatches from one stream never overlap. The
 * handlers raise the public events from inside that loop. Cases not named in the switch, including
 * an empty notification, are ignored.
 */
using System;
using System.Collections.Generic;
using TaggingSessionService;

namespace Renmevik.Component.TaggingSession
{
    internal partial class TaggingSessionClient
    {
        private void HandleSessionNotification(rpcSessionNotification notification)
        {
            try
            {
                switch (notification.NotificationCase)
                {
                    case rpcSessionNotification.NotificationOneofCase.Connected:
                    {
                        // The setter ignores a repeat, so this is harmless when
                        // SubscribeToNotificationAsync has already set Connected.
                        ConnectionState = ConnectionState.Connected;
                    }
                    break;

                    case rpcSessionNotification.NotificationOneofCase.SessionClosed:
                        // Only the SessionClosed event is raised; the connection state is left
                        // unchanged here and moves only when the stream itself ends.
                        HandleSessionClosed();
                        break;

                    case rpcSessionNotification.NotificationOneofCase.TaggingEventAdded:
                        {
                            NotifyTaggingEventAdded(notification.TaggingEventAdded.TaggingEvent);
                        }
                        break;

                    case rpcSessionNotification.NotificationOneofCase.TaggingEventRemoved:
                        {
                            NotifyTaggingEventRemoved(notification.TaggingEventRemoved.EventId);
                        }
                        break;

                    case rpcSessionNotification.NotificationOneofCase.TaggingEventUpdated:
                        {
                            NotifyTaggingEventUpdated(notification.TaggingEventUpdated.TaggingEvent);
                        }
                        break;

                    case rpcSessionNotification.NotificationOneofCase.GameInitiated:
                        NotifyGameInitiated(notification.GameInitiated.GameId, notification.GameInitiated.Time);
                        break;

                    case rpcSessionNotification.NotificationOneofCase.GameEnded:
                        NotifyGameEnded(notification.GameEnded.GameId, notification.GameEnded.Time);
                        break;

                    case rpcSessionNotification.NotificationOneofCase.GameAnnotated:
                        NotifyGameMetadataUpdated(notification.GameAnnotated.GameId, notification.GameAnnotated.Metadata);
                        break;

                    case rpcSessionNotification.NotificationOneofCase.PeriodInitiated:
                        NotifyPeriodInitiated(notification.PeriodInitiated.PeriodId, notification.PeriodInitiated.Time);
                        break;

                    case rpcSessionNotification.NotificationOneofCase.PeriodEnded:
                        NotifyPeriodEnded(notification.PeriodEnded.PeriodId, notification.PeriodEnded.Time);
                        break;

                    case rpcSessionNotification.NotificationOneofCase.PeriodAnnotated:
                        NotifyPeriodMetadataUpdated(notification.PeriodAnnotated.PeriodId, notification.PeriodAnnotated.Metadata);
                        break;

                    case rpcSessionNotification.NotificationOneofCase.GameTimeTransitioned:
                        NotifyGameTimeTransitioned(notification.GameTimeTransitioned.GameTimeId, notification.GameTimeTransitioned.Transition, notification.GameTimeTransitioned.TimePoint);
                        break;

                    case rpcSessionNotification.NotificationOneofCase.GameTimeCorrected:
                        NotifyGameTimeCorrected(notification.GameTimeCorrected.GameTimeId, notification.GameTimeCorrected.CorrectedTimePoint);
                        break;

                    case rpcSessionNotification.NotificationOneofCase.FilterAdded:
                        NotifyEventFilterAdded(notification.FilterAdded.Filter);
                        break;

                    case rpcSessionNotification.NotificationOneofCase.ClientListChanged:
                        NotifyClientListChanged(notification.ClientListChanged.Clients);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from a handler, including one thrown by a subscriber of a public
                // event, is logged here so it cannot end the listening loop.
                Logger?.LogError($"TaggingSessionClient - An error occurred during the forwarding of a service notification", ex);
            }
        }

        private void HandleSessionClosed()
        {
            NotifySessionClosed();
        }

        private void NotifySessionClosed()
        {
            SessionClosed?.Invoke(this);
        }

        private void NotifyClientListChanged(rpcSessionClients rpcClients)
        {
            Logger?.LogVerbose($"TaggingSessionClient - A modification of the client list has been notified");

            var clients = new List<ISessionClient>();
            foreach (var rpcClient in rpcClients.ClientList)
            {
                // Information is read null-tolerantly here, so a client without information yields
                // a null name instead of an error.
                SessionClient client = new SessionClient(rpcClient.Id, rpcClient.Information?.Name, rpcClient.IsSubscribed);
                client.Activity = DataConversion.FromGrpc(rpcClient.Activity);
                clients.Add(client);
            }
            SessionClientsChanged?.Invoke(this, clients);
        }

        private void NotifyEventFilterAdded(rpcFilter filter)
        {
            // Filter additions are only logged; no event is raised for them.
            Logger?.LogVerbose($"TaggingSessionClient - A filter addition has been notified. Filter  is {filter}");
        }
    }
}
