/*
 * Contract for driving a game time. Start returns its id, later calls take no id, and transitions
 * and corrections are raised as events.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Renmevik.Component.TaggingSession
{
    public interface IGameTimeHandler
    {
        event GameTimeTransitionedHandler GameTimeTransitioned;
        event GameTimeCorrectedHandler GameTimeCorrected;
        /// <summary>
        /// Each time/gameTime argument pair matches the two values of an IGameTimePoint.
        /// </summary>
        Task<string> StartGameTimeAsync(GameTimeType type, long gameTimeFrequency, long time, long gameTime, CancellationToken cancellationToken = default(CancellationToken));

        Task PauseGameTimeAsync(long time, long gameTime, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Takes only the time, unlike Pause and Stop, which also take a gameTime.
        /// </summary>
        Task ResumeGameTimeAsync(long time, CancellationToken cancellationToken = default(CancellationToken));

        Task StopGameTimeAsync(long time, long gameTime, CancellationToken cancellationToken = default(CancellationToken));

        Task CorrectGameTimeAsync(long deltaTime, CancellationToken cancellationToken = default(CancellationToken));

        Task<string> GetCurrentGameTimeIdAsync(CancellationToken cancellationToken = default(CancellationToken));

        Task<IGameTime> GetGameTimeAsync(string gameTimeId, CancellationToken cancellationToken = default(CancellationToken));
    }
}
