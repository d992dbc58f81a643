using System.Linq;
using System.Threading.Tasks;
using Renmevik.Component.TaggingSession;
using Xunit;

namespace TaggingSession.Tests
{
    public class HostTests
    {
        [Fact]
        public async Task BrokerFindsTheDefaultSessionOfAStartedServer()
        {
            const int port = 50161;
            var server = new TaggingSessionEmbeddedServer { Logger = null };
            var defaultSession = new TaggingSessionInformation { Id = "default", Title = "Default", Description = "The host's session" };
            await server.StartServerAsync("127.0.0.1", port, defaultSession);
            try
            {
                var broker = new TaggingSessionBroker { Logger = null };
                await broker.ConnectAsync($"127.0.0.1:{port}");

                var sessions = await broker.GetAvailableTaggingSessionsAsync();

                var session = Assert.Single(sessions);
                Assert.Equal("default", session.Id);
                Assert.Equal("Default", session.Title);
                await broker.DisconnectAsync();
            }
            finally
            {
                await server.StopServerAsync();
            }
        }
    }
}
