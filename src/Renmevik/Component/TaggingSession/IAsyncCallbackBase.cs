/*
 * Common base that CallbackManager holds; Kill is the only call it makes on one.
 */
namespace Renmevik.Component.TaggingSession
{
    public interface IAsyncCallbackBase
    {
        void Kill();
    }
}
