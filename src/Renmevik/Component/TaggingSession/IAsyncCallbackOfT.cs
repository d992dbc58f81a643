/*
 * Callback that receives a result of type T or the failing exception.
 */
using System;

namespace Renmevik.Component.TaggingSession
{
    public interface IAsyncCallback<T> : IAsyncCallbackBase
    {
        void HandleResult(T res);

        void HandleError(Exception ex);
    }
}
