/*
 * The port chosen at startup feeds both the embedded server and the endpoint string the broker
 * connects to, so both sides always use the same address. The two clients must get a clock before
 * they can synchronize, and the program polls until both have. Bob's handler is registered before
 * Alice adds her event, so the notification cannot arrive before anyone listens. Teardown runs in
 * the reverse order of setup: the clients leave, then the session is closed, the broker
 * disconnects and the server stops.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Renmevik.Component.TaggingSession;

// The host's part: start the service, create a session through a broker, let two clients join it
// and share one tagging event, then close everything. The one optional argument is the port.
var port = args.Length > 0 ? int.Parse(args[0]) : TaggingSessionBroker.DefaultPort;
var endPoint = $"127.0.0.1:{port}";
// Warning verbosity lets errors and warnings reach the console and drops informational and verbose
// lines.
var logger = new ConsoleLogger { Verbosity = LogVerbosity.Warning };

var server = new TaggingSessionEmbeddedServer { Logger = logger };
// The information passed here is the session the service advertises from the start, so the listing
// below shows it next to the one the broker creates.
await server.StartServerAsync("127.0.0.1", port, new TaggingSessionInformation { Id = "default", Title = "Default session", Description = "Open to all" });
Console.WriteLine($"Service started on {endPoint}");

var broker = new TaggingSessionBroker { Logger = logger };
await broker.ConnectAsync(endPoint);
// No Id is given, so the service generates one, and both joins below use that returned id.
var sessionId = await broker.CreateTaggingSessionAsync(new TaggingSessionInformation { Title = "Match", Description = "Home against Away" });
Console.WriteLine("Sessions:");
foreach (var session in await broker.GetAvailableTaggingSessionsAsync())
{
    Console.WriteLine($"  {session.Id}  {session.Title}  {session.Description}");
}

var first = await broker.JoinSessionAsync(sessionId, "alice");
var second = await broker.JoinSessionAsync(sessionId, "bob");
first.Clock = new StopwatchClock();
second.Clock = new StopwatchClock();
// There is no timeout: if a client never synchronizes, this loop keeps polling every 10 ms.
while (!first.IsSynchronized || !second.IsSynchronized)
{
    await Task.Delay(10);
}

var received = new TaskCompletionSource<bool>();
second.TaggingEventAdded += (sender, eventId, description) =>
{
    Console.WriteLine($"bob received the tagging event {eventId}:\n {description}");
    received.TrySetResult(true);
};
await first.AddTaggingEventAsync(new EventDescription { Label = "Goal", CueIn = 1000, CueOut = 4000 });
// WaitAsync throws a TimeoutException if Bob hears nothing within 10 seconds.
await received.Task.WaitAsync(TimeSpan.FromSeconds(10));

Console.WriteLine("Clients of the session:");
foreach (var client in await second.GetSessionClientsAsync())
{
    Console.WriteLine($"  {client.Name}  {client.Activity}");
}

await first.LeaveSessionAsync();
await second.LeaveSessionAsync();
await broker.CloseTaggingSessionAsync(sessionId);
await broker.DisconnectAsync();
await server.StopServerAsync();
Console.WriteLine("Service stopped");

/// <summary>
/// The host's clock: milliseconds since the clock was made.
/// </summary>
class StopwatchClock : IClock
{
    /// <summary>
    /// The stopwatch starts when the clock object is created, so each client's clock counts from
    /// its own assignment, and the two differ by the small gap between those two lines.
    /// </summary>
    private readonly Stopwatch m_stopwatch = Stopwatch.StartNew();

    public long Time => m_stopwatch.ElapsedMilliseconds;

    public long Scale => 1000;
}
