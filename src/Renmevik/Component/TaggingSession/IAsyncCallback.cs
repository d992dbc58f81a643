/*
 * Callback with no result value: HandleResult on success, HandleError with the exception.
 */
using System;

namespace Renmevik.Component.TaggingSession
{
    public interface IAsyncCallback : IAsyncCallbackBase
    {
        void HandleResult();

        void HandleError(Exception ex);
    }
}
