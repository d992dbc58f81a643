/*
 * Tests the broker against the one service that ServerFixture provides for the whole class:
 * connecting and disconnecting, an endpoint with no listener, creating sessions with and without
 * an id, listing and closing them, and joining. The service is shared, so each test creates its
 * own session and checks only for its own ids, never for the full list. Failing calls go through
 * TestHost.ErrorOf, and the result is compared with the ErrorCode the call is expected to report.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Renmevik.Component.TaggingSession;
using Xunit;

namespace TaggingSession.Tests
{
    public class BrokerTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture m_host;

        public BrokerTests(ServerFixture host)
        {
            m_host = host;
        }

        [Fact]
        public async Task BrokerConnectsToTheServiceAndDisconnects()
        {
            var broker = new TaggingSessionBroker { Logger = TestHost.QuietLogger };

            await broker.ConnectAsync(m_host.EndPoint);
            Assert.True(broker.IsConnectedTo(m_host.EndPoint));
            Assert.Equal(m_host.EndPoint, broker.EndPoint);

            await broker.DisconnectAsync();
            Assert.False(broker.IsConnectedTo(m_host.EndPoint));
        }

        [Fact]
        public async Task ConnectingWhereNothingListensIsServiceUnreachable()
        {
            var broker = new TaggingSessionBroker { Logger = TestHost.QuietLogger };
            // A new port from ServerFixture.NextPort is expected to have no listener, so the
            // connect attempt has nothing to reach.
            var endPoint = $"127.0.0.1:{ServerFixture.NextPort()}";

            Assert.Equal(ErrorCode.ServiceUnreachable, await TestHost.ErrorOf(() => broker.ConnectAsync(endPoint)));
            // A failed connect must not leave the broker counted as connected to that endpoint.
            Assert.False(broker.IsConnectedTo(endPoint));
        }

        [Fact]
        public async Task BrokerCreatesListsAndClosesSessions()
        {
            var broker = await m_host.ConnectBrokerAsync();
            var listed = TestHost.Signal<IEnumerable<TaggingSessionInformation>>();
            // Earlier list notifications may not contain the new session yet. Only the first list
            // that includes "named" completes the signal, and TrySetResult ignores any later
            // lists.
            broker.SessionListChanged += (sender, sessions) =>
            {
                if (sessions.Any(s => s.Id == "named"))
                {
                    listed.TrySetResult(sessions);
                }
            };

            var sessionId = await broker.CreateTaggingSessionAsync(new TaggingSessionInformation { Id = "named", Title = "Match", Description = "Home against Away" });

            // An Id supplied by the caller is kept as it is: the returned id equals it.
            Assert.Equal("named", sessionId);
            // Single throws if the notified list holds the session twice, so this line also checks
            // that it appears only once.
            var notified = (await listed.Received()).Single(s => s.Id == sessionId);
            Assert.Equal(("Match", "Home against Away"), (notified.Title, notified.Description));
            Assert.Contains(await broker.GetAvailableTaggingSessionsAsync(), s => s.Id == sessionId && s.Title == "Match");

            await broker.CloseTaggingSessionAsync(sessionId);
            // After closing, the next query no longer lists the session.
            Assert.DoesNotContain(await broker.GetAvailableTaggingSessionsAsync(), s => s.Id == sessionId);
        }

        [Fact]
        public async Task SessionsCreatedWithoutAnIdGetDifferentIds()
        {
            var broker = await m_host.ConnectBrokerAsync();

            var first = await broker.CreateTaggingSessionAsync(new TaggingSessionInformation { Title = "first" });
            var second = await broker.CreateTaggingSessionAsync(new TaggingSessionInformation { Title = "second" });

            // Without an Id the service generates one. It must not be empty, and two creations in
            // a row must not receive the same id.
            Assert.False(string.IsNullOrEmpty(first));
            Assert.NotEqual(first, second);
        }

        [Fact]
        public async Task JoinedClientIsConnected()
        {
            var broker = await m_host.ConnectBrokerAsync();
            var sessionId = await broker.CreateTaggingSessionAsync(new TaggingSessionInformation { Title = "joined" });

            var client = await broker.JoinSessionAsync(sessionId, "alice");

            // JoinSessionAsync returns a client that is already connected, so no waiting is needed
            // before checking its state.
            Assert.Equal(ConnectionState.Connected, client.ConnectionState);
        }

        [Fact]
        public async Task JoiningAnUnknownSessionIsAnInvalidArgument()
        {
            var broker = await m_host.ConnectBrokerAsync();

            // An unknown session id is reported as InvalidArgument.
            Assert.Equal(ErrorCode.InvalidArgument, await TestHost.ErrorOf(() => broker.JoinSessionAsync("no such session", "alice")));
        }
    }
}
