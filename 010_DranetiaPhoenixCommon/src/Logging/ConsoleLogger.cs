/*
 * Writes log messages to standard output, one line per call. Each public level method passes the
 * message to Write together with the caller's file, member and line, which the compiler fills in
 * through the caller-info attributes, and names its own level. The class keeps no state, so calls
 * can come in any order.
 */
using System;
using System.Runtime.CompilerServices;
using Dranetia.Phoenix.Interfaces.Log;

namespace Dranetia.Phoenix.Common.Logging
{
    public class ConsoleLogger : ILogger      
    {
        public void Debug(string logMessage, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
        {
            Write(logMessage, callerPath, callerMember, callerLine, "Debug");    
        }

        public void Error(string logMessage,[CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0) 
        {
            Write(logMessage, callerPath, callerMember, callerLine, "Error");
        }

        public void Exception(Exception ex, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)  
        { 
            // Uses the exception's message as the prefix, and the overload below appends the
            // exception's full ToString text, as in "boom: System.Exception: boom ...".
            Exception(ex.Message, ex, callerPath, callerMember, callerLine);
        }

        public void Exception(string message, Exception ex, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0) 
        {
            Write(string.Format("{0}: {1}", message, ex), callerPath, callerMember, callerLine, "Exception");    
        }

        public void Info(string logMessage, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0) 
        {
            Write(logMessage, callerPath, callerMember, callerLine, "Info");    
        }

        public void Warn(string logMessage, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0) 
        {
            Write(logMessage, callerPath, callerMember, callerLine, "Warn");    
        }

      void Write(string message, string callerPath, string callerMember, int callerLine, [CallerMemberName] string callingLogMethod = "")
        {
            Console.WriteLine($"{callingLogMethod.ToUpper()} [{callerMember} ({callerPath}:{callerLine})]:{message}");
        }


      /// <summary>
      /// This class buffers nothing, so there is nothing to flush.
      /// </summary>
      public void Flush()
      {
                  
      }
    }
}
