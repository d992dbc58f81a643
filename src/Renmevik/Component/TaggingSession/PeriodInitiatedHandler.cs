/*
 * Raised with the new period's id and the time it began.
 */
namespace Renmevik.Component.TaggingSession
{
    public delegate void PeriodInitiatedHandler(IGamePeriodHandler sender, IPeriodId periodId, long time);
}
