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

			// Mono has no WPF: stubs/WpfStandIn stands in for the WPF types the REST client's login path names.
			WpfStandIn.MonoHandOver.Start();

			VxEventServerManager.Instance.Init( autoStart: true );
			stopped.WaitOne();
			VxEventServerManager.Instance.Stop();
		}
	}
}
