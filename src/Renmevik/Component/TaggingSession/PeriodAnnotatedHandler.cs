/*
 * Raised with the period id and the metadata attached to it.
 */
namespace Renmevik.Component.TaggingSession
{
    public delegate void PeriodAnnotatedHandler(IGamePeriodHandler sender, IPeriodId periodId, IMetadata metadata);
}
