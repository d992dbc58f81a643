/*
 * Checks that a client survives the service stopping and then restarting on the same port with the
 * same session. The client's state goes to Broken, then back to Connected after a retry, and it is
 * a member of the session again. Clock sampling resumes, which the test detects in the broker's
 * logger, and leaving the session goes through Disconnecting to Disconnected.
 */
using System;
using System.Linq;
using System.Threading.Channels;
using System.Threading.Tasks;
using Renmevik.Component.TaggingSession;
using Xunit;

namespace TaggingSession.Tests
{
    public class ReconnectTests
    {
        [Fact]
        public async Task ClientRejoinsAndSamplesTheClockAgainWhenTheServiceComesBackThenLeaves()
        {
            var port = ServerFixture.NextPort();
            // Both servers are started with this same information, including the id "kept", so the
            // rejoin finds the session again.
            var session = new TaggingSessionInformation { Id = "kept", Title = "Kept", Description = "Survives a restart" };
            var server = new TaggingSessionEmbeddedServer { Logger = TestHost.QuietLogger };
            await server.StartServerAsync("127.0.0.1", port, session);
            var log = new RecordingLogger();
            var broker = new TaggingSessionBroker { Logger = log };
            await broker.ConnectAsync($"127.0.0.1:{port}");
            var client = await broker.JoinSessionAsync("kept", "alice");
            client.Clock = new TestClock();
            await TestHost.Until(() => client.IsSynchronized);
            var states = Channel.CreateUnbounded<ConnectionState>();
            // The handler is added after synchronization, so the channel holds only the states
            // that follow the stop.
            client.ConnectionStateChanged += (sender, state) => states.Writer.TryWrite(state);

            await server.StopServerAsync();
            Assert.Equal(ConnectionState.Broken, await states.Next());
            // Clock samples are taken every second, so some fail while the service is away.
            await Task.Delay(2000);

            var restarted = new TaggingSessionEmbeddedServer { Logger = TestHost.QuietLogger };
            await restarted.StartServerAsync("127.0.0.1", port, session);
            try
            {
                // The client retries every 15 s.
                Assert.Equal(ConnectionState.Connected, await states.Next(TimeSpan.FromSeconds(50)));
                // Single shows the rejoin did not leave a second entry for Alice.
                Assert.Equal("alice", Assert.Single(await client.GetSessionClientsAsync()).Name);
                // Only lines logged after reconnection count, so an "Adding sample" line from
                // before the stop cannot satisfy the wait.
                var linesBefore = log.Lines.Count;
                await TestHost.Until(() => log.Lines.Skip(linesBefore).Any(line => line.Contains("Adding sample")));

                await client.LeaveSessionAsync();
                Assert.Equal(ConnectionState.Disconnecting, await states.Next());
                Assert.Equal(ConnectionState.Disconnected, await states.Next());
            }
            finally
            {
                await restarted.StopServerAsync();
            }
        }
    }
}
