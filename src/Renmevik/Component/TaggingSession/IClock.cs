/*
 * A clock exposing a long Time value and its long Scale.
 */
namespace Renmevik.Component.TaggingSession
{
    public interface IClock
    {
        long Time { get; }

        long Scale { get; }
    }
}
