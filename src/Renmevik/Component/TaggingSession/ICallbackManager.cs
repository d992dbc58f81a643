/*
 * Contract CallbackManager implements for registering, removing and killing async callbacks as a
 * group.
 */
namespace Renmevik.Component.TaggingSession
{
    public interface ICallbackManager
    {
        int Count { get; }

        void AddCallback(IAsyncCallbackBase callback);

        void RemoveCallback(IAsyncCallbackBase callback);

        void KillAll();
    }
}
