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
			if ( Type.GetType( "Mono.Runtime" ) != null )
				AppDomain.CurrentDomain.AssemblyResolve += ( sender, e ) =>
					e.Name.StartsWith( "PresentationFramework," ) || e.Name.StartsWith( "PresentationCore," ) ? typeof( System.Windows.Data.BindingOperations ).Assembly : null;

			VxEventServerManager.Instance.Init( autoStart: true );
			stopped.WaitOne();
			VxEventServerManager.Instance.Stop();
		}
	}
}
