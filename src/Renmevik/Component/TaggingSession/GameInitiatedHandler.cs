/*
 * Raised with the new game's id and the time it was initiated.
 */
namespace Renmevik.Component.TaggingSession
{
    public delegate void GameInitiatedHandler(IGamePeriodHandler sender, string gameId, long time);
}
