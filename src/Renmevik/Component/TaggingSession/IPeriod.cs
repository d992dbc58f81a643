/*
 * A period as read back: its id, metadata and cue span.
 */
namespace Renmevik.Component.TaggingSession
{
    public interface IPeriod
    {
        IPeriodId PeriodId { get; }
        IMetadata Metadata { get; }

        long CueIn { get; }

        long CueOut { get; }
    }
}
