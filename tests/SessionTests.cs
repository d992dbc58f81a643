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
                if (list.Any(c => c.Name == "alice" && c.Activity == ActivityReport.Recording))
                {
                    recording.TrySetResult(list);
                }
            };

            await clients[0].ReportActivityAsync(ActivityReport.Recording);

            var notified = await recording.Received();
            Assert.Equal(new[] { "alice", "bob" }, notified.Select(c => c.Name).OrderBy(n => n));
            var queried = await clients[1].GetSessionClientsAsync();
            Assert.Equal(ActivityReport.Recording, queried.Single(c => c.Name == "alice").Activity);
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

            Assert.Same(second, await closed.Received());
        }
    }
}
