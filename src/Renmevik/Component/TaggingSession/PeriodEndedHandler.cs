/*
 * Raised with the ended period's id and its end time.
 */
namespace Renmevik.Component.TaggingSession
{
    public delegate void PeriodEndedHandler(IGamePeriodHandler sender, IPeriodId periodId, long time);
}
