/*
 * Sends a message to trace output; the level argument has no effect.
 */
using System.Diagnostics;

namespace VxEventServer.Util
{
	public static class DebugLog
	{
		public static void WriteLog( DebugLevel level, string message )
		{
			Trace.WriteLine( message );
		}
	}
}
