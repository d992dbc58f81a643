/*
 * Logging sink: errors with a message, an exception or both, plus warning, verbose and info
 * messages.
 */
using System;

namespace Renmevik.Component.TaggingSession
{
    public interface ILogger
    {
        void LogError(string message, Exception exception);
        void LogError(Exception exception);
        void LogError(string message);
        void LogWarning(string message);

        void LogVerbose(string message);

        void LogInfo(string message);
    }
}
