/*
 * Log levels ordered from Error (0) up to Verbose (3).
 */
namespace Renmevik.Component.TaggingSession
{
    public enum LogVerbosity
    {
        Error = 0,
        Warning = 1,
        Information = 2,
        Verbose = 3
    }
}
