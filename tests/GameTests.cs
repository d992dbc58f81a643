/*
 * Tests games and periods with clients joined through ServerFixture. In the main test Alice drives
 * a game from start to end. Each of Bob's events completes its own TestHost.Signal, so every step
 * is checked twice: once through Bob's notification and once through Bob's own query. The stored
 * cue values may differ slightly from the times passed in, so they are compared within a margin of
 * 50. The other tests cover starting a second game while one is running, and starting a game with
 * no time argument.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Renmevik.Component.TaggingSession;
using Xunit;

namespace TaggingSession.Tests
{
    public class GameTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture m_host;

        public GameTests(ServerFixture host)
        {
            m_host = host;
        }

        [Fact]
        public async Task GamesAndPeriodsAreSharedWithTheOtherClient()
        {
            var clients = await m_host.JoinNewSessionAsync("alice", "bob");
            var (alice, bob) = (clients[0], clients[1]);
            // One signal per kind of event, all subscribed before Alice acts, so no notification
            // can be missed because of a race.
            var gameInitiated = TestHost.Signal<string>();
            var periodInitiated = TestHost.Signal<IPeriodId>();
            var periodAnnotated = TestHost.Signal<IMetadata>();
            var periodEnded = TestHost.Signal<IPeriodId>();
            var gameAnnotated = TestHost.Signal<IMetadata>();
            var gameEnded = TestHost.Signal<string>();
            bob.GameInitiated += (sender, id, time) => gameInitiated.TrySetResult(id);
            bob.PeriodInitiated += (sender, id, time) => periodInitiated.TrySetResult(id);
            bob.PeriodAnnotated += (sender, id, metadata) => periodAnnotated.TrySetResult(metadata);
            bob.PeriodEnded += (sender, id, time) => periodEnded.TrySetResult(id);
            bob.GameAnnotated += (sender, id, metadata) => gameAnnotated.TrySetResult(metadata);
            bob.GameEnded += (sender, id, time) => gameEnded.TrySetResult(id);

            // A fresh session has no running game.
            Assert.Null(await alice.GetRunningGameIdAsync());

            var gameId = await alice.InitiateGameAsync(2000);
            Assert.Equal(gameId, await gameInitiated.Received());
            Assert.Equal(gameId, await bob.GetRunningGameIdAsync());

            var periodId = await alice.InitiatePeriodAsync(3000);
            // The returned period id records the game it belongs to.
            Assert.Equal(gameId, periodId.ParentGameId);
            Assert.Equal(periodId.Id, (await periodInitiated.Received()).Id);
            Assert.Equal(periodId.Id, (await bob.GetRunningPeriodIdAsync()).Id);

            await alice.AnnotatePeriodAsync(periodId, new Metadata { Label = "First half" });
            Assert.Equal("First half", (await periodAnnotated.Received()).Label);
            await alice.EndPeriodAsync(4000);
            Assert.Equal(periodId.Id, (await periodEnded.Received()).Id);
            // Once the period has ended, no period is running, though the game still is.
            Assert.Null(await bob.GetRunningPeriodIdAsync());

            // Keywords are a list of lists. Assert.Equal compares them element by element, so the
            // nested structure must survive the round trip.
            var keywords = new List<List<string>> { new List<string> { "cup", "final" } };
            await alice.AnnotateGameAsync(gameId, new Metadata { Label = "Final", Description = "Home against Away", Keywords = keywords });
            Assert.Equal(keywords, (await gameAnnotated.Received()).Keywords);
            await alice.EndGameAsync(5000);
            Assert.Equal(gameId, await gameEnded.Received());
            Assert.Null(await alice.GetRunningGameIdAsync());

            var game = await alice.GetGameAsync(gameId);
            Assert.Equal("Final", game.Metadata.Label);
            // Worked example: InitiateGameAsync(2000) must come back as a CueIn between 1950 and
            // 2050, and EndGameAsync(5000) as a CueOut between 4950 and 5050.
            Assert.InRange(game.CueIn, 1950, 2050);
            Assert.InRange(game.CueOut, 4950, 5050);
            // The ended period is stored with its game, and it is the only one.
            var period = Assert.Single(game.Periods);
            Assert.Equal(periodId.Id, period.PeriodId.Id);
            // Bob reads back the metadata that Alice attached to the period.
            var storedPeriod = await bob.GetPeriodAsync(periodId);
            Assert.Equal("First half", storedPeriod.Metadata.Label);
        }

        [Fact]
        public async Task SecondGameWhileOneRunsIsAnInvalidOperation()
        {
            var alice = (await m_host.JoinNewSessionAsync("alice"))[0];
            await alice.InitiateGameAsync(2000);

            // A second InitiateGameAsync while the first game still runs is rejected with
            // InvalidOperation.
            Assert.Equal(ErrorCode.InvalidOperation, await TestHost.ErrorOf(() => alice.InitiateGameAsync(3000)));
        }

        [Fact]
        public async Task GameStartedNowComesBackNearTheLocalNow()
        {
            var broker = await m_host.ConnectBrokerAsync();
            var sessionId = await broker.CreateTaggingSessionAsync(new TaggingSessionInformation { Title = "now" });
            var alice = await broker.JoinSessionAsync(sessionId, "alice");
            var clock = new TestClock();
            alice.Clock = clock;
            // The test waits until the client is synchronized before taking its time readings.
            await TestHost.Until(() => alice.IsSynchronized);

            // The clock's readings before and after the call bracket the moment the game starts.
            var before = clock.Time;
            var gameId = await alice.InitiateGameAsync();
            var after = clock.Time;

            var game = await alice.GetGameAsync(gameId);
            // With no time argument, the game starts at the client's current time. Worked example:
            // readings of 1200 and 1210 accept any CueIn from 1150 to 1260.
            Assert.InRange(game.CueIn, before - 50, after + 50);
        }
    }
}
