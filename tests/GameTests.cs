using System;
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
        public async Task GameStartedNowComesBackNearTheLocalNow()
        {
            var clients = await m_host.JoinNewSessionAsync("alice");
            var clock = new TestClock();
            clients[0].Clock = clock;
            await TestHost.Until(() => clients[0].IsSynchronized);

            var before = clock.Time;
            var gameId = await clients[0].InitiateGameAsync();
            var after = clock.Time;

            var game = await clients[0].GetGameAsync(gameId);
            Assert.InRange(game.CueIn, before - 50, after + 50);
        }
    }
}
