/*
 * A moment given both as a time and as a game time value.
 */
namespace Renmevik.Component.TaggingSession
{
    public interface IGameTimePoint
    {
        long Time { get; }

        long GameTime { get; }
    }
}
