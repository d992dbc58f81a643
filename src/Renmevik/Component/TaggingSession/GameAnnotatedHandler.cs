/*
 * Raised with the game id and the metadata attached to that game.
 */
namespace Renmevik.Component.TaggingSession
{
    public delegate void GameAnnotatedHandler(IGamePeriodHandler sender, string gameId, IMetadata metadata);
}
