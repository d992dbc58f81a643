/*
 * Raised with the id of the ended game and its end time.
 */
namespace Renmevik.Component.TaggingSession
{
    public delegate void GameEndedHandler(IGamePeriodHandler sender, string gameId, long time);
}
