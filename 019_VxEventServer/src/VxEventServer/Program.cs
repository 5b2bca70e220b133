using System;
using System.Threading;

namespace VxEventServer
{
	/// <summary>
	/// Console start: runs the event server until Ctrl+C.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			var stopped = new ManualResetEvent( false );
			Console.CancelKeyPress += ( sender, e ) => { e.Cancel = true; stopped.Set(); };

			VxEventServerManager.Instance.Init( autoStart: true );
			stopped.WaitOne();
			VxEventServerManager.Instance.Stop();
		}
	}
}
