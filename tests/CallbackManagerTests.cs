/*
 * Checks CallbackManager with a stub callback that only counts its Kill calls. KillAll ends each
 * callback still registered exactly once, even when it is called twice, and it leaves alone any
 * callback removed earlier. Once KillAll has run, a callback added afterwards is killed at once
 * and is not stored.
 */
using Renmevik.Component.TaggingSession;
using Xunit;

namespace TaggingSession.Tests
{
    public class CallbackManagerTests
    {
        private sealed class Callback : IAsyncCallbackBase
        {
            public int Kills { get; private set; }

            public void Kill() => Kills++;
        }

        [Fact]
        public void KillAllEndsEachPendingCallbackOnce()
        {
            var manager = new CallbackManager();
            var pending = new Callback();
            var removed = new Callback();
            manager.AddCallback(pending);
            manager.AddCallback(removed);
            manager.RemoveCallback(removed);
            // A count of 1 shows the removal took effect before KillAll runs.
            Assert.Equal(1, manager.Count);

            manager.KillAll();
            manager.KillAll();

            Assert.Equal(1, pending.Kills);
            Assert.Equal(0, removed.Kills);
        }

        [Fact]
        public void CallbackAddedAfterKillAllIsKilledAtOnce()
        {
            var manager = new CallbackManager();
            manager.KillAll();
            var late = new Callback();

            manager.AddCallback(late);

            Assert.Equal(1, late.Kills);
            Assert.Equal(0, manager.Count);
        }
    }
}
