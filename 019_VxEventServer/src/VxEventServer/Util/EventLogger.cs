/*
 * Writes each message to trace output under the event source name and, unless told not to, to the
 * Windows Application event log under that source, creating the source if it does not exist.
 */
using System;
using System.Diagnostics;
using System.Text;

namespace VxEventServer.Util
{
	public static class EventLogger
	{
		public const string EventSource = "CCVMSVxEventService";

		public static void LogInfo( string message )
		{
			Log( message, EventLogEntryType.Information );
		}

		public static void LogError( string message, bool sendToEventLog = true )
		{
			Log( message, EventLogEntryType.Error, sendToEventLog );
		}

		public static void LogWarning( string message, bool sendToEventLog = true )
		{
			Log( message, EventLogEntryType.Warning, sendToEventLog );
		}

		private static void Log( string message, EventLogEntryType entryType, bool sendToEventLog = true )
		{
			EnsureSource();

			Trace.WriteLine( message, EventSource );

			if( sendToEventLog )
			{
				EventLog.WriteEntry( EventSource, message, entryType );

			}
		}

		/// <summary>
		/// NotImplementedException goes to trace only, and only the outermost exception's type is
		/// checked. Each exception in the inner chain is preceded by a line of 80 '=' characters.
		/// </summary>
		public static void LogException( Exception exception )
		{
			bool sendToEventLog = true;

			if( exception is NotImplementedException )
			{
				sendToEventLog = false;
			}

			var builder = new StringBuilder();
			var separatorLine = new String( '=', 80 );
			while( exception != null )
			{
				builder.AppendLine( separatorLine );
				builder.AppendLine( exception.Message );
				builder.AppendLine( exception.StackTrace );
				exception = exception.InnerException;
			}

			LogError( builder.ToString(), sendToEventLog );
		}

		/// <summary>
		/// Runs before every message, so the source lookup happens on each call.
		/// </summary>
		private static void EnsureSource()
		{
			if( !EventLog.SourceExists( EventSource ) )
			{
				EventLog.CreateEventSource( EventSource, "Application" );
			}
		}
	}
}
