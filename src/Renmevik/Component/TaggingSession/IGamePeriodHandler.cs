/*
 * Contract for running games and the periods within them. Each initiate, end and annotate call has
 * a matching event, and the getters read either the running id or a game or period by id. Period
 * ids carry their parent game id.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Renmevik.Component.TaggingSession
{
    public interface IGamePeriodHandler
    {
        event GameInitiatedHandler GameInitiated;
        event GameEndedHandler GameEnded;
        event GameAnnotatedHandler GameAnnotated;

        event PeriodInitiatedHandler PeriodInitiated;
        event PeriodEndedHandler PeriodEnded;
        event PeriodAnnotatedHandler PeriodAnnotated;

        /// <summary>
        /// Returns the new game's id; atTime is -1 when the caller gives none.
        /// </summary>
        Task<string> InitiateGameAsync(long atTime = -1, CancellationToken cancellationToken = default(CancellationToken));
        Task EndGameAsync(long atTime = -1, CancellationToken cancellationToken = default(CancellationToken));
        Task AnnotateGameAsync(string gameId, IMetadata metadata, CancellationToken cancellationToken = default(CancellationToken));
        Task<string> GetRunningGameIdAsync(CancellationToken cancellationToken = default(CancellationToken));
        Task<IGame> GetGameAsync(string gameId, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns a period id naming both the period and its parent game, in the form
        /// AnnotatePeriodAsync and GetPeriodAsync take.
        /// </summary>
        Task<IPeriodId> InitiatePeriodAsync(long atTime = -1, CancellationToken cancellationToken = default(CancellationToken));
        Task EndPeriodAsync(long atTime = -1, CancellationToken cancellationToken = default(CancellationToken));
        Task AnnotatePeriodAsync(IPeriodId periodId, IMetadata metadata, CancellationToken cancellationToken = default(CancellationToken));
        Task<IPeriodId> GetRunningPeriodIdAsync(CancellationToken cancellationToken = default(CancellationToken));
        Task<IPeriod> GetPeriodAsync(IPeriodId periodId, CancellationToken cancellationToken = default(CancellationToken));
    }
}
