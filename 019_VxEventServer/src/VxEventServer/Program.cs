using System;
using System.Threading;

namespace VxEventServer
{
	/// <summary>
	/// Console start: runs the event server and the typed commands until Ctrl+C or "exit".
	/// </summary>
	public static class Program
	{
		private const string Usage = "Usage: PrintStatus | PrintSituations[|filter] | PrintSubscriptions | SetOnOffLine|true/false|name | SetMotionDetected|true/false|name"
			+ " | TestVxConnect | ListZalmelinItems[|id] | TestTrigger|id|trigger | SendNotifySystemRegistered|systemId|typeId|config | SendNotifyItemRegistered|systemId|itemId|config | exit";

		public static void Main()
		{
			var stopped = new ManualResetEvent( false );
			Console.CancelKeyPress += ( sender, e ) => { e.Cancel = true; stopped.Set(); };

			// Mono has no WPF: stubs/WpfStandIn stands in for the WPF types the REST client's login path names.
			WpfStandIn.MonoHandOver.Start();

			VxEventServerManager.Instance.Init( autoStart: true );
			// An end of input ends the reading only; the server runs on until Ctrl+C.
			new Thread( () =>
			{
				string line;
				while( ( line = Console.ReadLine() ) != null )
				{
					if( line.Trim() == "exit" )
						stopped.Set();
					else
						RunCommand( line );
				}
			} ) { IsBackground = true }.Start();
			stopped.WaitOne();
			VxEventServerManager.Instance.Stop();
		}

		/// <summary>
		/// Runs one typed command on the manager: "Name|arg|...", the last argument taking the rest of the line;
		/// [CR] and [LF] stand for line breaks. An unknown name or wrong arguments print the usage.
		/// </summary>
		public static void RunCommand( string line )
		{
			var manager = VxEventServerManager.Instance;
			string[] parts = line.Replace( "[CR]", "\r" ).Replace( "[LF]", "\n" ).Split( new[] { '|' }, 2 );
			string rest = parts.Length > 1 ? parts[1] : null;
			string[] args2 = rest?.Split( new[] { '|' }, 2 ) ?? new string[0];
			string[] args3 = rest?.Split( new[] { '|' }, 3 ) ?? new string[0];
			try
			{
				switch( parts[0].Trim() )
				{
					case "PrintStatus" when rest == null: manager.PrintStatus(); return;
					case "PrintSituations": manager.PrintSituations( rest ); return;
					case "PrintSubscriptions" when rest == null: manager.PrintSubscriptions(); return;
					case "SetOnOffLine" when args2.Length == 2 && bool.TryParse( args2[0], out bool onOff ): manager.SetOnOffLine( onOff, args2[1] ); return;
					case "SetMotionDetected" when args2.Length == 2 && bool.TryParse( args2[0], out bool onOff ): manager.SetMotionDetected( onOff, args2[1] ); return;
					case "TestVxConnect" when rest == null: manager.TestVxConnect(); return;
					case "ListZalmelinItems": manager.ListZalmelinItems( rest ); return;
					case "TestTrigger" when args2.Length == 2: manager.TestTrigger( args2[0], args2[1] ); return;
					case "SendNotifySystemRegistered" when args3.Length == 3: manager.SendNotifySystemRegistered( args3[0], args3[1], args3[2] ); return;
					case "SendNotifyItemRegistered" when args3.Length == 3: manager.SendNotifyItemRegistered( args3[0], args3[1], args3[2] ); return;
				}
			}
			catch( NullReferenceException )
			{
				// TestTrigger for an id that names no registered item
			}
			Console.WriteLine( Usage );
		}
	}
}
