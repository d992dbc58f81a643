using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Renmevik.Component.TaggingSession;
using Xunit;

namespace TaggingSession.Tests
{
    /// <summary>
    /// One embedded server on 127.0.0.1, on a port of its own, shared by the tests of a class.
    /// </summary>
    public sealed class ServerFixture : IAsyncLifetime
    {
        private static int s_nextPort = 50170;

        public int Port { get; } = NextPort();

        public string EndPoint => $"127.0.0.1:{Port}";

        public TaggingSessionEmbeddedServer Server { get; } = new TaggingSessionEmbeddedServer { Logger = TestHost.QuietLogger };

        public static int NextPort() => Interlocked.Increment(ref s_nextPort);

        public Task InitializeAsync() => Server.StartServerAsync("127.0.0.1", Port, null);

        public Task DisposeAsync() => Server.StopServerAsync();

        public async Task<TaggingSessionBroker> ConnectBrokerAsync()
        {
            var broker = new TaggingSessionBroker { Logger = TestHost.QuietLogger };
            await broker.ConnectAsync(EndPoint);
            return broker;
        }

        /// <summary>
        /// A new session of this test's own, joined by the given clients, each with its own clock
        /// and synchronised.
        /// </summary>
        public async Task<ITaggingSessionClient[]> JoinNewSessionAsync(params string[] names)
        {
            var broker = await ConnectBrokerAsync();
            var sessionId = await broker.CreateTaggingSessionAsync(new TaggingSessionInformation { Title = names[0] });
            var clients = new ITaggingSessionClient[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                clients[i] = await broker.JoinSessionAsync(sessionId, names[i]);
                clients[i].Clock = new TestClock();
            }
            foreach (var client in clients)
            {
                await TestHost.Until(() => client.IsSynchronized);
            }
            return clients;
        }
    }

    /// <summary>
    /// A host's clock in milliseconds, which never reads 0.
    /// </summary>
    public sealed class TestClock : IClock
    {
        private readonly Stopwatch m_stopwatch = Stopwatch.StartNew();

        public long Time => 1000 + m_stopwatch.ElapsedMilliseconds;

        public long Scale => 1000;
    }

    /// <summary>
    /// Keeps every message that it is given, of any verbosity.
    /// </summary>
    public sealed class RecordingLogger : ILogger
    {
        public ConcurrentQueue<string> Lines { get; } = new ConcurrentQueue<string>();

        public void LogError(string message, Exception exception) => Lines.Enqueue(message);
        public void LogError(Exception exception) => Lines.Enqueue(exception.Message);
        public void LogError(string message) => Lines.Enqueue(message);
        public void LogWarning(string message) => Lines.Enqueue(message);
        public void LogVerbose(string message) => Lines.Enqueue(message);
        public void LogInfo(string message) => Lines.Enqueue(message);
    }

    public static class TestHost
    {
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);

        public static ILogger QuietLogger => new ConsoleLogger { Verbosity = LogVerbosity.Error };

        /// <summary>
        /// A source that a notification handler completes; the test goes on on a thread of its own.
        /// </summary>
        public static TaskCompletionSource<T> Signal<T>() => new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);

        /// <summary>
        /// Waits for a notification, at most Timeout.
        /// </summary>
        public static Task<T> Received<T>(this TaskCompletionSource<T> received) => received.Task.WaitAsync(Timeout);

        /// <summary>
        /// Waits for the next of a series of notifications, at most the given time.
        /// </summary>
        public static Task<T> Next<T>(this Channel<T> received, TimeSpan? timeout = null) => received.Reader.ReadAsync().AsTask().WaitAsync(timeout ?? Timeout);

        /// <summary>
        /// The service blocks a pool thread for each subscription, so the tests, which hold many at
        /// once, give the pool enough threads from the start.
        /// </summary>
        [ModuleInitializer]
        internal static void GiveThePoolThreads() => ThreadPool.SetMinThreads(100, 100);

        public static async Task Until(Func<bool> condition)
        {
            var deadline = DateTime.UtcNow + Timeout;
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < deadline, "The condition was not met in time");
                await Task.Delay(10);
            }
        }

        public static async Task<ErrorCode> ErrorOf(Func<Task> call)
        {
            var exception = await Assert.ThrowsAsync<TaggingSessionException>(call);
            return exception.ErrorCode;
        }
    }
}
