/*
 * Direction a game time counts in; CountUp is 0, the default.
 */
namespace Renmevik.Component.TaggingSession
{
    public enum GameTimeType
    {
        CountUp = 0,
        CountDown = 1,
    }
}
