/*
 * Tests game clocks through two clients of a fresh session. Alice starts, pauses, corrects,
 * resumes and stops a clock, while Bob records each state transition in a channel and receives the
 * correction through a signal. The stored clock's type, frequency, state and points are then
 * checked against the arguments Alice gave. Two more tests cover pausing when no clock runs and a
 * time earlier than the last point.
 */
using System.Linq;
using System.Threading.Channels;
using System.Threading.Tasks;
using Renmevik.Component.TaggingSession;
using Xunit;

namespace TaggingSession.Tests
{
    public class GameTimeTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture m_host;

        public GameTimeTests(ServerFixture host)
        {
            m_host = host;
        }

        [Fact]
        public async Task GameClockTransitionsAndCorrectionsAreSharedWithTheOtherClient()
        {
            var clients = await m_host.JoinNewSessionAsync("alice", "bob");
            var (alice, bob) = (clients[0], clients[1]);
            // An unbounded channel keeps every transition in the order it arrived; a single signal
            // would keep only the first.
            var transitions = Channel.CreateUnbounded<GameTimeState>();
            var corrected = TestHost.Signal<IGameTimePoint>();
            bob.GameTimeTransitioned += (sender, id, state, point) => transitions.Writer.TryWrite(state);
            bob.GameTimeCorrected += (sender, id, point) => corrected.TrySetResult(point);

            var gameTimeId = await alice.StartGameTimeAsync(GameTimeType.CountUp, 1000, 2000, 0);
            Assert.Equal(GameTimeState.Started, await transitions.Next());
            Assert.Equal(gameTimeId, await bob.GetCurrentGameTimeIdAsync());

            await alice.PauseGameTimeAsync(3000, 1000);
            Assert.Equal(GameTimeState.Paused, await transitions.Next());
            // A paused clock moves its game time along with the correction.
            await alice.CorrectGameTimeAsync(500);
            // Worked example: the clock was paused at game time 1000, and a correction of 500
            // gives 1500.
            Assert.Equal(1500, (await corrected.Received()).GameTime);

            await alice.ResumeGameTimeAsync(4000);
            Assert.Equal(GameTimeState.Resumed, await transitions.Next());
            await alice.StopGameTimeAsync(5000, 2500);
            Assert.Equal(GameTimeState.Stopped, await transitions.Next());
            // Once the clock is stopped, there is no current clock.
            Assert.Null(await alice.GetCurrentGameTimeIdAsync());

            var gameTime = await bob.GetGameTimeAsync(gameTimeId);
            Assert.Equal((GameTimeType.CountUp, 1000L, GameTimeState.Stopped), (gameTime.Type, gameTime.Frequency, gameTime.State));
            // There are four points: start 0, pause 1500, resume 1500 and stop 2500. The
            // correction changed the pause point instead of adding a fifth point, and the clock
            // resumes from the corrected 1500.
            Assert.Equal(new long[] { 0, 1500, 1500, 2500 }, gameTime.GameTimePoints.Select(p => p.GameTime));
        }

        [Fact]
        public async Task PausingWithNoRunningClockIsAnInvalidOperation()
        {
            var alice = (await m_host.JoinNewSessionAsync("alice"))[0];

            Assert.Equal(ErrorCode.InvalidOperation, await TestHost.ErrorOf(() => alice.PauseGameTimeAsync(3000, 1000)));
        }

        [Fact]
        public async Task TimeEarlierThanTheLastPointIsAnInvalidArgument()
        {
            var alice = (await m_host.JoinNewSessionAsync("alice"))[0];
            await alice.StartGameTimeAsync(GameTimeType.CountDown, 1000, 5000, 60000);

            // The clock started at time 5000, so pausing at 4000 falls before its last point. The
            // count-down game time of 59000 is not the problem here.
            Assert.Equal(ErrorCode.InvalidArgument, await TestHost.ErrorOf(() => alice.PauseGameTimeAsync(4000, 59000)));
        }
    }
}
