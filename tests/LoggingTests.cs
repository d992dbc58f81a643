/*
 * Tests logging in two ways. The console logger must drop messages below its verbosity, which is
 * checked by redirecting Console.Out to a StringWriter. The server's and the broker's loggers must
 * each receive their own messages, which is checked with RecordingLogger instances.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Renmevik.Component.TaggingSession;
using Xunit;

namespace TaggingSession.Tests
{
    public class LoggingTests
    {
        [Fact]
        public void ConsoleLoggerWritesNoMessageAboveItsVerbosity()
        {
            var output = new StringWriter();
            var previous = Console.Out;
            // Console.Out belongs to the whole process, so it is restored in finally; otherwise
            // later output would keep going to the StringWriter.
            Console.SetOut(output);
            try
            {
                var logger = new ConsoleLogger { Verbosity = LogVerbosity.Warning };
                logger.LogError("error 41c7");
                logger.LogWarning("warning 41c7");
                logger.LogInfo("information 41c7");
                logger.LogVerbose("verbose 41c7");
            }
            finally
            {
                Console.SetOut(previous);
            }

            var text = output.ToString();
            // Each kept line carries its level as a prefix: "ERROR. " or "WARNING. ".
            Assert.Contains("ERROR. error 41c7", text);
            Assert.Contains("WARNING. warning 41c7", text);
            // At Warning verbosity, informational and verbose messages are not written at all.
            Assert.DoesNotContain("information 41c7", text);
            Assert.DoesNotContain("verbose 41c7", text);
        }

        [Fact]
        public async Task LoggersOfTheServerAndTheBrokerReceiveTheirMessagesAndTheClientsOnes()
        {
            var port = ServerFixture.NextPort();
            var serverLog = new RecordingLogger();
            var server = new TaggingSessionEmbeddedServer { Logger = serverLog };
            await server.StartServerAsync("127.0.0.1", port, null);
            try
            {
                var brokerLog = new RecordingLogger();
                var broker = new TaggingSessionBroker { Logger = brokerLog };
                await broker.ConnectAsync($"127.0.0.1:{port}");
                var sessionId = await broker.CreateTaggingSessionAsync(new TaggingSessionInformation { Title = "logged" });

                // Joining must log the session name and the join on the server's logger.
                await broker.JoinSessionAsync(sessionId, "alice");

                Assert.Contains(serverLog.Lines, line => line.Contains("Name: 'logged'"));
                Assert.Contains(serverLog.Lines, line => line.Contains("Client 'alice' has joined"));
                Assert.Contains(brokerLog.Lines, line => line.Contains("Connection state is now Connected"));
                // The join shows up on the server's logger only; the broker's logger records its
                // own connection state changes instead.
                Assert.DoesNotContain(brokerLog.Lines, line => line.Contains("has joined"));
            }
            finally
            {
                await server.StopServerAsync();
            }
        }
    }
}
