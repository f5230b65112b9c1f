/*
 * Adds level-named helpers on ILogger for Debug, Information, Warning and Error, each in four
 * overloads: a plain message, one argument, two arguments and a params array. Every overload first
 * rejects a null logger, then hands one string to ILogger.Log with its fixed level. When arguments
 * are given, that string is built with string.Format. Calls with one or two arguments bind to the
 * fixed overloads, so no params array is built for them.
 */
using System;
using System.Diagnostics;
using Privobex.Diagnostics;
namespace Privobex.ProGet.Extensibility
{
    public static class LoggerExtensions
    {
        /// <summary>
        /// DebuggerStepThrough makes the debugger step over these helpers instead of stopping
        /// inside them.
        /// </summary>
        [DebuggerStepThrough]
        public static void LogDebug(this ILogger logger, string message)
        {
            // An extension call on a null logger would otherwise reach logger.Log and throw
            // NullReferenceException; this check throws ArgumentNullException naming the parameter
            // instead.
            if (logger == null)
                throw new ArgumentNullException("logger");
            // The message goes through unformatted, so braces stay literal: LogDebug("{0}") logs
            // the text {0}.
            logger.Log(MessageLevel.Debug, message);
        }
        [DebuggerStepThrough]
        public static void LogDebug(this ILogger logger, string format, object arg0)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");
            // string.Format throws FormatException when the format names more arguments than are
            // given, for example "{1}" with only arg0. It throws ArgumentNullException when format
            // is null.
            logger.Log(MessageLevel.Debug, string.Format(format, arg0));
        }
        [DebuggerStepThrough]
        public static void LogDebug(this ILogger logger, string format, object arg0, object arg1)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");
            // For example, LogDebug("Feed {0} has {1} packages", 3, 12) logs "Feed 3 has 12
            // packages" at Debug level.
            logger.Log(MessageLevel.Debug, string.Format(format, arg0, arg1));
        }
        [DebuggerStepThrough]
        public static void LogDebug(this ILogger logger, string format, params object[] args)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");
            // A call passing an object[] binds here in normal form, so the array's items fill the
            // placeholders. A null array makes string.Format throw ArgumentNullException.
            logger.Log(MessageLevel.Debug, string.Format(format, args));
        }
        [DebuggerStepThrough]
        public static void LogInformation(this ILogger logger, string message)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");
            // Same pattern as the Debug group; only the level changes, to Information.
            logger.Log(MessageLevel.Information, message);
        }
        [DebuggerStepThrough]
        public static void LogInformation(this ILogger logger, string format, object arg0)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");
            logger.Log(MessageLevel.Information, string.Format(format, arg0));
        }
        [DebuggerStepThrough]
        public static void LogInformation(this ILogger logger, string format, object arg0, object arg1)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");
            logger.Log(MessageLevel.Information, string.Format(format, arg0, arg1));
        }
        [DebuggerStepThrough]
        public static void LogInformation(this ILogger logger, string format, params object[] args)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");
            logger.Log(MessageLevel.Information, string.Format(format, args));
        }
        [DebuggerStepThrough]
        public static void LogWarning(this ILogger logger, string message)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");
            // The Warning helpers mirror the others, so a mistyped format still throws from
            // string.Format before Log is ever called.
            logger.Log(MessageLevel.Warning, message);
        }
        [DebuggerStepThrough]
        public static void LogWarning(this ILogger logger, string format, object arg0)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");
            logger.Log(MessageLevel.Warning, string.Format(format, arg0));
        }
        [DebuggerStepThrough]
        public static void LogWarning(this ILogger logger, string format, object arg0, object arg1)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");
            logger.Log(MessageLevel.Warning, string.Format(format, arg0, arg1));
        }
        [DebuggerStepThrough]
        public static void LogWarning(this ILogger logger, string format, params object[] args)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");
            logger.Log(MessageLevel.Warning, string.Format(format, args));
        }
        [DebuggerStepThrough]
        public static void LogError(this ILogger logger, string message)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");
            // The Error helpers likewise pass a fixed MessageLevel.Error; no overload in this
            // class takes the level from the caller.
            logger.Log(MessageLevel.Error, message);
        }
        [DebuggerStepThrough]
        public static void LogError(this ILogger logger, string format, object arg0)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");
            logger.Log(MessageLevel.Error, string.Format(format, arg0));
        }
        [DebuggerStepThrough]
        public static void LogError(this ILogger logger, string format, object arg0, object arg1)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");
            logger.Log(MessageLevel.Error, string.Format(format, arg0, arg1));
        }
        [DebuggerStepThrough]
        public static void LogError(this ILogger logger, string format, params object[] args)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");
            // Like every overload here, formatting uses the current culture, so numbers and dates
            // in args are formatted by it.
            logger.Log(MessageLevel.Error, string.Format(format, args));
        }
    }
}
