/*
 * Identifies a period and the game it belongs to.
 */
namespace Renmevik.Component.TaggingSession
{
    public interface IPeriodId
    {
        string Id { get; }

        string ParentGameId { get; }
    }
}
