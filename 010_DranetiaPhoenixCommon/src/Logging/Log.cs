using System;
using System.Runtime.CompilerServices;
using Dranetia.Phoenix.Interfaces.Log;

namespace Dranetia.Phoenix.Common.Logging
{
    /// <summary>
    /// The static log that all code of the program writes to. Every call, with the caller's file,
    /// member and line, goes to <see cref="Logger"/>; a host can set it at start (for example to a
    /// <see cref="TraceSourceLogger"/>). Until then the entries go to a <see cref="ConsoleLogger"/>.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// The field is set from the start, so entries are written before any host sets its own
        /// logger.
        /// </summary>
        private static ILogger _logger = new ConsoleLogger();

        /// <summary>The logger that receives the entries; null restores the console logger.</summary>
        public static ILogger Logger
        {
            get { return _logger; }
            // _logger is never null, so the calls below need no null check.
            set { _logger = value ?? new ConsoleLogger(); }
        }

        /// <summary>
        /// The compiler fills the caller parameters at each call site. Passing them explicitly
        /// forwards another place, as RunAsync does.
        /// </summary>
        public static void Debug(string message, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
        {
            _logger.Debug(message, callerPath, callerMember, callerLine);
        }

        public static void Info(string message, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
        {
            _logger.Info(message, callerPath, callerMember, callerLine);
        }

        public static void Warn(string message, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
        {
            _logger.Warn(message, callerPath, callerMember, callerLine);
        }

        public static void Error(string message, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
        {
            _logger.Error(message, callerPath, callerMember, callerLine);
        }

        // Generic so that a call with a null second argument still binds to the caller-path form above.
        public static void Error<TException>(string message, TException ex, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0) where TException : Exception
        {
            // The exception text is appended to the message; the logger's own Exception entry is
            // not used here.
            _logger.Error(ToText(message, ex), callerPath, callerMember, callerLine);
        }

        /// <summary>
        /// The exception object itself is passed on, and its formatting is left to the logger.
        /// </summary>
        public static void Exception(Exception ex, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
        {
            _logger.Exception(ex, callerPath, callerMember, callerLine);
        }

        public static void DebugException(Exception ex, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
        {
            _logger.Debug(ToText(null, ex), callerPath, callerMember, callerLine);
        }

        public static void DebugException(string message, Exception ex, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
        {
            _logger.Debug(ToText(message, ex), callerPath, callerMember, callerLine);
        }

        public static void InfoException(Exception ex, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
        {
            _logger.Info(ToText(null, ex), callerPath, callerMember, callerLine);
        }

        public static void InfoException(string message, Exception ex, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
        {
            _logger.Info(ToText(message, ex), callerPath, callerMember, callerLine);
        }

        /// <summary>
        /// This form takes the exception first with an optional message; the form below takes the
        /// message first.
        /// </summary>
        public static void WarnException(Exception ex, string message = null, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
        {
            _logger.Warn(ToText(message, ex), callerPath, callerMember, callerLine);
        }

        /// <summary>
        /// RunAsync passes its own caller's place through these parameters, so the entry points at
        /// the code that started the task.
        /// </summary>
        public static void WarnException(string message, Exception ex, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
        {
            _logger.Warn(ToText(message, ex), callerPath, callerMember, callerLine);
        }

        /// <summary>
        /// These forms carry no caller place, because params must be the last parameter and no
        /// optional one can follow it.
        /// </summary>
        public static void DebugFormat(string format, params object[] args) => _logger.Debug(string.Format(format, args));

        public static void InfoFormat(string format, params object[] args) => _logger.Info(string.Format(format, args));

        public static void WarnFormat(string format, params object[] args) => _logger.Warn(string.Format(format, args));

        /// <summary>
        /// The fixed forms with one, two or three arguments exist so that formatted entries still
        /// record the caller's place.
        /// </summary>
        public static void DebugFormat1(string format, object arg0, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
            => _logger.Debug(string.Format(format, arg0), callerPath, callerMember, callerLine);

        public static void DebugFormat2(string format, object arg0, object arg1, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
            => _logger.Debug(string.Format(format, arg0, arg1), callerPath, callerMember, callerLine);

        public static void DebugFormat3(string format, object arg0, object arg1, object arg2, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
            => _logger.Debug(string.Format(format, arg0, arg1, arg2), callerPath, callerMember, callerLine);

        public static void InfoFormat1(string format, object arg0, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
            => _logger.Info(string.Format(format, arg0), callerPath, callerMember, callerLine);

        public static void WarnFormat1(string format, object arg0, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
            => _logger.Warn(string.Format(format, arg0), callerPath, callerMember, callerLine);

        public static void WarnFormat2(string format, object arg0, object arg1, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
            => _logger.Warn(string.Format(format, arg0, arg1), callerPath, callerMember, callerLine);

        public static void WarnFormat3(string format, object arg0, object arg1, object arg2, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
            => _logger.Warn(string.Format(format, arg0, arg1, arg2), callerPath, callerMember, callerLine);

        private static string ToText(string message, Exception ex)
        {
            // ("Save failed", ex) gives "Save failed: " followed by ex.ToString(), with type,
            // message and stack trace. Convert.ToString turns a null exception into an empty
            // string. In the message form, a null ex adds nothing after the colon.
            return message == null ? Convert.ToString(ex) : message + ": " + ex;
        }
    }
}
