/*
 * Writes timestamped log lines through a TraceSource to a file named after the trace name. The
 * constructor sets up a single file listener, and that listener's event-type filter sets the
 * minimum level. Each public level method maps to a TraceEventType and goes through LogMessage,
 * which formats the line, traces it and flushes if autoFlush is set. After Dispose has run, a
 * shared flag turns LogMessage and Flush into no-ops.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Dranetia.Phoenix.Interfaces.Log;

namespace Dranetia.Phoenix.Common.Logging
{
    public class TraceSourceLogger : ILogger, IDisposable 
    {

        /// <summary>
        /// When true, each traced event is flushed at once rather than waiting for Flush or
        /// Dispose.
        /// </summary>
        private readonly bool _autoFlush;
        private readonly TraceSource _traceSource;     
        private bool _isDisposed;

        public TraceSourceLogger(string traceName, bool autoFlush, SourceLevels level)
        {
            _autoFlush = autoFlush;
            _traceSource = new TraceSource(traceName);
            _traceSource.Switch = new SourceSwitch(traceName + "Switch");
            // The source switch lets every level through. The level passed in is applied only by
            // the listener's filter below, so that filter alone decides what reaches the file.
            _traceSource.Switch.Level = SourceLevels.Verbose;         
            // Removing the Default listener leaves the file listener added below as the only
            // output.
            _traceSource.Listeners.Remove("Default");

            var enableTextListener = new CustomTextWriterTraceListener(traceName + ".log")
                                         {
                                             Filter = new EventTypeFilter(level),
                                             TraceOutputOptions = TraceOptions.None
                                         };            

            _traceSource.Listeners.Add(enableTextListener);
        }

        public void Dispose()
        {
            // The flag stops a second Dispose call from flushing and closing the source again.
            if (!_isDisposed)
            {
                _traceSource.Flush();
                _traceSource.Close();
                _isDisposed = true;
            }
        }

        private void LogMessage(TraceEventType level, string msg, string callerPath, string callerMember, int callerLine)
        {
            if (_isDisposed)
            {
                return;
            }

            var fullmsg = msg == null ? String.Empty : $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.ffff} || {GetLevelText(level)} [{callerMember} ({ToShortCallerPath(callerPath)}:{callerLine})]: {msg}";

            _traceSource.TraceEvent(level, 0, fullmsg);

            if (_autoFlush)
            {
                _traceSource.Flush();
            }
        }

        private string ToShortCallerPath(string callerPath)
        {
            // Example: in "C:\app\Disk.cs" the last backslash is at 6, so index becomes 7 and
            // "Disk.cs" is returned. A path with no backslash, or with one only at position 0,
            // comes back unchanged.
            int index = callerPath.LastIndexOf('\\');
            if (index > 0 )
            {
                index++;
                if (index < callerPath.Length-1)
                {
                    return callerPath.Substring(index, callerPath.Length-index);  //use only file part of path
                }
            }   

            return callerPath;   //return original path
        }

        private object GetLevelText(TraceEventType level)
        {

            // Levels not mapped here, such as Critical, give an empty text. The public methods of
            // this class use only these four levels.
            switch (level)
            {
                case TraceEventType.Error:
                    return "ERROR";
                case TraceEventType.Information:
                    return "INFO";
                case TraceEventType.Warning:
                    return "WARNING";
                case TraceEventType.Verbose:
                    return "DEBUG";
                default:
                    return "";
            }
        }



        public void Debug(string logMessage, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)  
        { 
            LogMessage(TraceEventType.Verbose, logMessage, callerPath, callerMember, callerLine);
        }

        public void Error(string logMessage, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)   
        { 
            LogMessage(TraceEventType.Error, logMessage, callerPath, callerMember, callerLine);
        }

        public void Exception(Exception ex, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)   
        { 
            // ex.ToString() carries the exception type, message and stack trace, not only the
            // message.
            LogMessage(TraceEventType.Error, ex.ToString(), callerPath, callerMember, callerLine);
        }

        public void Exception(string message, Exception ex, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
        {
            LogMessage(TraceEventType.Error, string.Format("{0}: {1}", message, ex), callerPath, callerMember, callerLine);    
        }

        public void Info(string logMessage, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)    
        { 
            LogMessage(TraceEventType.Information, logMessage, callerPath, callerMember, callerLine);
        }

        public void Warn(string logMessage, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)     
        { 
            LogMessage(TraceEventType.Warning, logMessage, callerPath, callerMember, callerLine);
        }

        /// <summary>
        /// Once Dispose has closed the source, this call does nothing.
        /// </summary>
        public void Flush()
        {
            if (! _isDisposed)
            {
                _traceSource.Flush();   
            }
        }
    }
}
