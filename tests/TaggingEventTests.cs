/*
 * Integration tests that drive tagging events through an embedded server shared by this class's
 * tests. Each test gets clients from `JoinNewSessionAsync`, which puts them in a new session of
 * their own. In the first test, one client adds, updates and removes an event while another
 * client's notifications are awaited. The other tests check the cue-in range query and the error
 * code for an unknown event.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Renmevik.Component.TaggingSession;
using Xunit;

namespace TaggingSession.Tests
{
    public class TaggingEventTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture m_host;

        public TaggingEventTests(ServerFixture host)
        {
            m_host = host;
        }

        [Fact]
        public async Task TaggingEventsAreSharedWithTheOtherClient()
        {
            var clients = await m_host.JoinNewSessionAsync("alice", "bob");
            var (alice, bob) = (clients[0], clients[1]);
            // Bob's handlers complete these sources. `TrySetResult` ignores later calls, so only
            // the first notification of each kind is kept.
            var added = TestHost.Signal<(string, EventDescription)>();
            var updated = TestHost.Signal<(string, EventDescription)>();
            var removed = TestHost.Signal<string>();
            bob.TaggingEventAdded += (sender, id, description) => added.TrySetResult((id, description));
            bob.TaggingEventUpdated += (sender, id, description) => updated.TrySetResult((id, description));
            bob.TaggingEventRemoved += (sender, id) => removed.TrySetResult(id);
            var keywords = new List<List<string>> { new List<string> { "team", "home" }, new List<string> { "player", "7", "captain" } };

            var eventId = await alice.AddTaggingEventAsync(new EventDescription { Label = "Goal", Description = "Header", Color = "red", CueIn = 2000, CueOut = 5000, Keywords = keywords });

            var (addedId, addedEvent) = await added.Received();
            Assert.Equal(eventId, addedId);
            Assert.Equal(("Goal", "Header", "red"), (addedEvent.Label, addedEvent.Description, addedEvent.Color));
            // `Assert.Equal` compares the nested keyword lists element by element, so order within
            // each inner list matters.
            Assert.Equal(keywords, addedEvent.Keywords);

            await alice.UpdateTaggingEventAsync(eventId, new EventDescription { Label = "Own goal", CueIn = 2000, CueOut = 6000 });
            var (updatedId, updatedEvent) = await updated.Received();
            Assert.Equal(eventId, updatedId);
            Assert.Equal("Own goal", updatedEvent.Label);
            var stored = await alice.GetTaggingEventAsync(eventId);
            Assert.Equal("Own goal", stored.Label);
            // The check allows the stored cue out to differ from the 6000 that was sent by up to
            // 50 either way.
            Assert.InRange(stored.CueOut, 5950, 6050);

            await alice.RemoveTaggingEventAsync(eventId);
            Assert.Equal(eventId, await removed.Received());
            // Bob's full event list is read after the removal notification has arrived.
            Assert.DoesNotContain(eventId, (await bob.GetTaggingEventsAsync()).Keys);
        }

        [Fact]
        public async Task RangeKeepsTheEventsWhoseCueInLiesInIt()
        {
            var alice = (await m_host.JoinNewSessionAsync("alice"))[0];
            await alice.AddTaggingEventAsync(new EventDescription { Label = "before", CueIn = 1000, CueOut = 5000 });
            var inside = await alice.AddTaggingEventAsync(new EventDescription { Label = "inside", CueIn = 5000, CueOut = 20000 });
            await alice.AddTaggingEventAsync(new EventDescription { Label = "after", CueIn = 9000, CueOut = 9500 });

            // Cue-ins are 1000, 5000 and 9000, and only 5000 lies in 4000–6000. So "before" is
            // dropped even though its cue out of 5000 falls inside the range.
            var events = await alice.GetTaggingEventsAsync(4000, 6000);

            Assert.Equal(new[] { inside }, events.Keys);
        }

        [Fact]
        public async Task UpdatingAnUnknownEventIsAnInvalidArgument()
        {
            var alice = (await m_host.JoinNewSessionAsync("alice"))[0];

            // `ErrorOf` asserts that a `TaggingSessionException` is thrown and returns its error
            // code.
            Assert.Equal(ErrorCode.InvalidArgument, await TestHost.ErrorOf(() => alice.UpdateTaggingEventAsync("no such event", new EventDescription { Label = "Goal" })));
        }
    }
}
