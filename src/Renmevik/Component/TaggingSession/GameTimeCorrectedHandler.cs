/*
 * Raised with the game time id and the point it was corrected to.
 */
namespace Renmevik.Component.TaggingSession
{
    public delegate void GameTimeCorrectedHandler(IGameTimeHandler sender, string gameTimeId, IGameTimePoint newPoint);
}
