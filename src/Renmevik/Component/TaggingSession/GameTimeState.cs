/*
 * Game time states named after IGameTimeHandler's Start, Pause, Resume and Stop methods.
 */
namespace Renmevik.Component.TaggingSession
{
    public enum GameTimeState
    {
        Started = 0,
        Paused = 1,
        Resumed = 2,
        Stopped = 3,
    }
}
