/*
 * Settable IPeriodId: a period id plus its parent game id.
 */
namespace Renmevik.Component.TaggingSession
{
    public class PeriodId : IPeriodId
    {
        public string Id { get; set; }

        public string ParentGameId { get; set; }
    }
}
