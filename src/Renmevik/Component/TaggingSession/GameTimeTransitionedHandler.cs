/*
 * Raised with the game time id, its new state and the point of change.
 */
namespace Renmevik.Component.TaggingSession
{
    public delegate void GameTimeTransitionedHandler(IGameTimeHandler sender, string gameTimeId, GameTimeState newState, IGameTimePoint point);
}
