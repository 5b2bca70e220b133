using System;
using System.Runtime.CompilerServices;

namespace Dranetia.Phoenix.Interfaces.Log
{
    /// <summary>
    /// A log writer. Each call carries the caller's file, member and line, filled in by the compiler.
    /// </summary>
    public interface ILogger
    {
        void Debug(string logMessage, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0);

        void Info(string logMessage, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0);

        void Warn(string logMessage, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0);

        void Error(string logMessage, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0);

        void Exception(Exception ex, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0);

        void Exception(string message, Exception ex, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0);

        /// <summary>
        /// Writes out what the logger has buffered.
        /// </summary>
        void Flush();
    }
}
