/*
 * Tests what joined clients see of their session: one client's activity report reaching the other
 * through both the event and a query, the notice that the broker closed the session, clock
 * synchronization, the error raised before a clock is set, and the mapping between shared event
 * ids and local ids.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Renmevik.Component.TaggingSession;
using Xunit;

namespace TaggingSession.Tests
{
    public class SessionTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture m_host;

        public SessionTests(ServerFixture host)
        {
            m_host = host;
        }

        [Fact]
        public async Task ReportedActivityReachesTheOtherClientInTheEventAndTheQuery()
        {
            var clients = await m_host.JoinNewSessionAsync("alice", "bob");
            var recording = TestHost.Signal<List<ISessionClient>>();
            clients[1].SessionClientsChanged += (sender, list) =>
            {
                // Lists that do not yet show Alice as Recording, such as those sent for the joins,
                // are skipped.
                if (list.Any(c => c.Name == "alice" && c.Activity == ActivityReport.Recording))
                {
                    recording.TrySetResult(list);
                }
            };

            await clients[0].ReportActivityAsync(ActivityReport.Recording);

            var notified = await recording.Received();
            // The list covers the whole session, both clients. It is sorted by name because its
            // order is not fixed.
            Assert.Equal(new[] { "alice", "bob" }, notified.Select(c => c.Name).OrderBy(n => n));
            var queried = await clients[1].GetSessionClientsAsync();
            Assert.Equal(ActivityReport.Recording, queried.Single(c => c.Name == "alice").Activity);
            // Bob never reported an activity and reads as Listening.
            Assert.Equal(ActivityReport.Listening, queried.Single(c => c.Name == "bob").Activity);
        }

        [Fact]
        public async Task JoinedClientHearsThatTheBrokerClosedItsSession()
        {
            var broker = await m_host.ConnectBrokerAsync();
            var sessionId = await broker.CreateTaggingSessionAsync(new TaggingSessionInformation { Title = "closing" });
            var first = await broker.JoinSessionAsync(sessionId, "alice");
            var second = await broker.JoinSessionAsync(sessionId, "bob");
            var closed = TestHost.Signal<ITaggingSessionClient>();
            second.SessionClosed += sender => closed.TrySetResult(sender);

            await broker.CloseTaggingSessionAsync(sessionId);

            // Assert.Same checks that the sender is that very client object, not just an equal
            // one.
            Assert.Same(second, await closed.Received());
        }

        [Fact]
        public async Task ClientSynchronisesWithTheSessionClock()
        {
            var broker = await m_host.ConnectBrokerAsync();
            var sessionId = await broker.CreateTaggingSessionAsync(new TaggingSessionInformation { Title = "clock" });
            var client = await broker.JoinSessionAsync(sessionId, "alice");
            // Right after joining, with no clock assigned yet, the client is not synchronized.
            Assert.False(client.IsSynchronized);

            client.Clock = new TestClock();

            await TestHost.Until(() => client.IsSynchronized);
            var sessionTime = await client.GetSessionTimeAsync();
            Assert.True(sessionTime.Item1 > 0);
            // The session time comes back as a pair. Its second element is 10,000,000 here,
            // whatever clock the client was given.
            Assert.Equal(10_000_000, sessionTime.Item2);
        }

        [Fact]
        public async Task TaggingOrUpdatingBeforeAClockIsSetIsClockNotInitialized()
        {
            var broker = await m_host.ConnectBrokerAsync();
            var sessionId = await broker.CreateTaggingSessionAsync(new TaggingSessionInformation { Title = "no clock" });
            var client = await broker.JoinSessionAsync(sessionId, "alice");

            Assert.Equal(ErrorCode.ClockNotInitialized, await TestHost.ErrorOf(() => client.AddTaggingEventAsync(new EventDescription { Label = "Goal" })));
            // The update fails with ClockNotInitialized even though "some event" does not exist,
            // so the missing clock is what gets reported.
            Assert.Equal(ErrorCode.ClockNotInitialized, await TestHost.ErrorOf(() => client.UpdateTaggingEventAsync("some event", new EventDescription { Label = "Goal" })));
        }

        [Fact]
        public async Task SharedAndLocalEventIdsMapBothWays()
        {
            var client = (await m_host.JoinNewSessionAsync("alice"))[0];

            // One entry serves lookups in both directions.
            client.AddSharedToLocalEventMap("shared", 7);
            Assert.True(client.HasSharedEventInMap("shared"));
            Assert.True(client.HasLocalEventInMap(7));
            Assert.Equal(7, client.LocalIdForSharedEventId("shared"));
            Assert.Equal("shared", client.SharedIdForLocalEventId(7));

            // Removing by the shared id drops both directions at once. Afterwards the lookups
            // return -1 for the local id and null for the shared id.
            Assert.True(client.RemoveSharedToLocalEventMap("shared"));
            Assert.False(client.HasSharedEventInMap("shared"));
            Assert.False(client.HasLocalEventInMap(7));
            Assert.Equal(-1, client.LocalIdForSharedEventId("shared"));
            Assert.Null(client.SharedIdForLocalEventId(7));
        }
    }
}
