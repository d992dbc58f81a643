/*
 * Tests the embedded server's lifecycle on ports from ServerFixture.NextPort. It does not use the
 * shared fixture, so each test owns its server. The first test checks the server state, the
 * ServerHelper probes, and that a broker sees only the default session passed at start; after
 * StopServerAsync, both the state and the probe report that nothing is running. The second test
 * shows that starting a server on a port where one already answers fails with
 * ServerErrorCode.InvalidOperation.
 */
using System.Threading.Tasks;
using Renmevik.Component.TaggingSession;
using Xunit;

namespace TaggingSession.Tests
{
    public class HostTests
    {
        [Fact]
        public async Task StartedServerAnswersAdvertisesItsDefaultSessionAndStops()
        {
            var port = ServerFixture.NextPort();
            var server = new TaggingSessionEmbeddedServer { Logger = TestHost.QuietLogger };
            await server.StartServerAsync("127.0.0.1", port, new TaggingSessionInformation { Id = "default", Title = "Default", Description = "The host's session" });
            // The finally block stops the server even when an assertion fails, so it does not keep
            // running after the test.
            try
            {
                var state = await server.GetServerStateAsync("127.0.0.1", port);
                Assert.True(state.IsRunning);
                Assert.Equal(port, state.Port);
                Assert.Contains(state.EndPointInfos, e => e.IPAddress == "127.0.0.1" && e.NetworkInterfaceType == NetworkInterfaceType.Loopback);
                Assert.Contains(ServerHelper.GetLocalEndPointInfos(), e => e.IPAddress == "127.0.0.1");
                Assert.True(await ServerHelper.IsPortOccupiedAsync("127.0.0.1", port));
                Assert.True(await ServerHelper.IsServerRunningAsync("127.0.0.1", port));

                var broker = new TaggingSessionBroker { Logger = TestHost.QuietLogger };
                await broker.ConnectAsync($"127.0.0.1:{port}");
                // Single holds because this server was started just for this test, so the default
                // session is the only one it advertises.
                var session = Assert.Single(await broker.GetAvailableTaggingSessionsAsync());
                Assert.Equal(("default", "Default", "The host's session"), (session.Id, session.Title, session.Description));
                await broker.DisconnectAsync();
            }
            finally
            {
                await server.StopServerAsync();
            }

            Assert.False((await server.GetServerStateAsync("127.0.0.1", port)).IsRunning);
            Assert.False(await ServerHelper.IsServerRunningAsync("127.0.0.1", port, true));
        }

        [Fact]
        public async Task SecondStartOnAPortThatAnswersIsAnInvalidOperation()
        {
            var port = ServerFixture.NextPort();
            var first = new TaggingSessionEmbeddedServer { Logger = TestHost.QuietLogger };
            // Null session information is accepted when the server starts.
            await first.StartServerAsync("127.0.0.1", port, null);
            try
            {
                var second = new TaggingSessionEmbeddedServer { Logger = TestHost.QuietLogger };
                // A host-side failure is thrown as TaggingSessionServerException carrying a
                // ServerErrorCode, not as the clients' ErrorCode.
                var exception = await Assert.ThrowsAsync<TaggingSessionServerException>(() => second.StartServerAsync("127.0.0.1", port, null));
                Assert.Equal(ServerErrorCode.InvalidOperation, exception.ErrorCode);
            }
            finally
            {
                await first.StopServerAsync();
            }
        }
    }
}
