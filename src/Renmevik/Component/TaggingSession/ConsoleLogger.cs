/*
 * Writes log messages to the console, each prefixed with a UTC timestamp and a level tag such as
 * ERROR or INFO. Every method compares the Verbosity threshold with its own level and returns
 * without output when Verbosity is lower in LogVerbosity's order, so raising Verbosity lets more
 * levels through.
 */
using System;

namespace Renmevik.Component.TaggingSession
{
    public class ConsoleLogger : ILogger
    {
        public ConsoleLogger()
        {
            // Starts at Information, so LogInfo writes by default until Verbosity is set to a
            // lower level.
            Verbosity = LogVerbosity.Information;
        }

        public LogVerbosity Verbosity { get; set; }

        public void LogError(string message, Exception exception)
        {
            if (Verbosity < LogVerbosity.Error)
            {
                return;
            }

            if (exception != null)
            {
                // With an exception, the exception's string form follows the message on a new
                // line.
                Console.WriteLine(string.Format("{0} ERROR. {1} \n{2}", FormattedCurrentTime, message, exception));
            }
            else
            {
                Console.WriteLine(string.Format("{0} ERROR. {1}", FormattedCurrentTime, message));
            }
        }

        public void LogError(Exception exception)
        {
            if (Verbosity < LogVerbosity.Error)
            {
                return;
            }

            // A null exception produces no output, even when errors are enabled.
            if (exception != null)
            {
                Console.WriteLine(string.Format("{0} ERROR. {1}", FormattedCurrentTime, exception));
            }
        }

        public void LogError(string message)
        {
            if (Verbosity < LogVerbosity.Error)
            {
                return;
            }

            Console.WriteLine(string.Format(" {0} ERROR. {1}", FormattedCurrentTime, message));
        }

        public void LogWarning(string message)
        {
            if (Verbosity < LogVerbosity.Warning)
            {
                return;
            }

            Console.WriteLine(string.Format(" {0} WARNING. {1}", FormattedCurrentTime, message));
        }

        public void LogInfo(string message)
        {
            if (Verbosity < LogVerbosity.Information)
            {
                return;
            }

            Console.WriteLine(string.Format("{0} INFO. {1}", FormattedCurrentTime, message));
        }

        public virtual void LogVerbose(string message)
        {
            if (Verbosity < LogVerbosity.Verbose)
            {
                return;
            }

            Console.WriteLine(string.Format("{0} VERBOSE. {1}", FormattedCurrentTime, message));
        }

        /// <summary>
        /// Evaluated on every call, giving month/day/year and 24-hour time with milliseconds,
        /// always in UTC rather than local time.
        /// </summary>
        private string FormattedCurrentTime { get { return DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff"); } }
    }
}
