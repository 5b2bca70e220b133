/*
 * Hosts the event service as a lazily created singleton. Init loads configuration, situations and
 * scripts from XML files beside the executing assembly, and builds the ZalmelinEventHandler from
 * them. It then starts a background thread that polls a stop flag once a second. Stop sets that
 * flag and joins the thread. The loaded data is static and shared by every caller, and the console
 * commands below forward to the handler, so most of them need Init to have run.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Xml.Serialization;
using VxSdkNet;
using System.Reflection.Emit;
using System.Security;

namespace VxEventServer
{
	public class VxEventServerManager : IDisposable
	{
		private static string configFileName = "config.xml";
		private static string defaultConfigFileName = "defaultConfig.xml";
		private static string customSituationsFileName = "CustomSituations.xml";
		private static string scriptsFileName = "Scripts.xml";
		/// <summary>
		/// Shared static state rewritten by ReloadSettings and GetSettings; a handler built in Init
		/// keeps the objects it was given even if these are later replaced.
		/// </summary>
		private static VxEventServerSettings Settings = null;
		private static VelbeVio.CustomSituations customSituations = null;
		private static Scripts _scripts = null;

		private Thread _monitorThread;
		/// <summary>
		/// volatile so the monitor thread sees the stop request written by Stop on another thread
		/// rather than a cached value.
		/// </summary>
		private volatile bool _stopMonitoring;
		private VelbeVio.ZalmelinEventHandler _zalmelinEventHandler;

		public bool Initialized { get; private set; }

		public IPAddress Address { get; private set; }

		private object _eventServerLock = new object();

		private VxEventServerManager()
		{
			Address = Dns.GetHostAddresses( Dns.GetHostName() ).Where( addr => addr.AddressFamily == AddressFamily.InterNetwork && !Equals( IPAddress.Loopback, addr ) ).FirstOrDefault();
		}

		public static VxEventServerManager Instance
		{
			get
			{
				return InstanceClass.Instance;
			}
		}

		public VxEventServerManager Init( bool autoStart = false )
		{
			// Repeated calls return the same instance without reloading; Initialized stays true
			// after Stop, so Init cannot restart the monitor thread.
			if( Initialized )
				return this;

			// Must come first: it guarantees Settings is non-null before the DebugLevel check
			// below.
			ReloadSettings();

			_zalmelinEventHandler = new VelbeVio.ZalmelinEventHandler( Settings, customSituations, _scripts );
			if( Settings.DebugLevel > 0 )
			{
				_zalmelinEventHandler.SetDebug( true );
				System.Diagnostics.Trace.WriteLine( "Debugging enabled." );
			}


			_stopMonitoring = false;
			_monitorThread = new Thread( MonitorVxEventServers );
			_monitorThread.Start();

			Initialized = true;

			if( autoStart )
				Start();

			return this;
		}

		/// <summary>
		/// Falls back to defaultConfig.xml only when config.xml is missing or fails to parse, and
		/// to fresh defaults when that fails too. Custom situations and scripts stay null when their
		/// files fail to load.
		/// </summary>
		public static void ReloadSettings()
		{
			Settings = GetConfigurationSettings( GetConfigFileFullPath() );
			if( Settings == null )
			{
				Settings = GetConfigurationSettings( GetDefaultConfigFileFullPath() ) ?? new VxEventServerSettings();
			}


			// Settings is already assigned here, which GetCustomSituationSettings relies on
			// because its error path reads Settings.DebugLevel without a null check.
			customSituations = GetCustomSituationSettings( GetCustomSituationsFileFullPath() );

			_scripts = GetScripts( GetScriptsFileFullPath() );

		}

		public static string GetConfigFileFullPath()
		{
			return Path.Combine( GetCurrentPath(), configFileName );
		}

		public static string GetDefaultConfigFileFullPath()
		{
			return Path.Combine( GetCurrentPath(), defaultConfigFileName );
		}

		public static string GetCustomSituationsFileFullPath()
		{
			return Path.Combine( GetCurrentPath(), customSituationsFileName );
		}

		public static string GetScriptsFileFullPath()
		{
			return Path.Combine( GetCurrentPath(), scriptsFileName );
		}

		public static string GetCurrentPath()
		{
			string path = string.Empty;
			// Resolves to the folder holding the executing assembly, not the process working
			// directory, so the XML files are found next to the binary wherever the service is
			// started from.
			return Path.GetDirectoryName( new DirectoryInfo( Assembly.GetExecutingAssembly().Location ).FullName );
		}

		/// <summary>
		/// This never returns null. When both files fail it uses fresh defaults. It writes
		/// config.xml only when IsChanged reports a change, then clears the flag so the next call
		/// does not rewrite the file.
		/// </summary>
		public static VxEventServerSettings GetSettings()
		{
			Settings = GetConfigurationSettings( GetConfigFileFullPath() );
			if( Settings == null )
			{
				Settings = GetConfigurationSettings( GetDefaultConfigFileFullPath() );
			}


			if( Settings == null )
			{
				Settings = new VxEventServerSettings();
			}

			if( Settings.IsChanged() )
			{
				XmlSerializer serializer = new XmlSerializer( typeof( VxEventServerSettings ) );

				StreamWriter sw = new StreamWriter( GetConfigFileFullPath() );

				serializer.Serialize( sw, Settings );
				sw.Close();
				Settings.SetChanged( false );

			}



			return Settings;
		}

		/// <summary>
		/// Returns null for a missing file, a missing folder or malformed XML;
		/// FileNotFoundException is caught first only to log a more specific message, and the
		/// general catch takes every other failure.
		/// </summary>
		public static VxEventServerSettings GetConfigurationSettings( string path )
		{
			VxEventServerSettings settings = null;
			try
			{
				XmlSerializer serializer = new XmlSerializer( typeof( VxEventServerSettings ) );

				Stream reader = File.OpenRead( path );

				settings = (VxEventServerSettings) serializer.Deserialize( reader );

				reader.Close();
			}
			catch( FileNotFoundException e )
			{
				System.Diagnostics.Trace.WriteLine( "Failed to locate configuration file: " + path + "\n\n" + e.Message );
			} catch(Exception exception )
			{
				System.Diagnostics.Trace.WriteLine( "Failed to load configuration settings: " + exception.Message );
			}

			return settings;
		}

		private static VelbeVio.CustomSituations GetCustomSituationSettings( string path )
		{
			VelbeVio.CustomSituations settings = null;

			try
			{
				XmlSerializer serializer = new XmlSerializer( typeof( VelbeVio.CustomSituations ) );

				Stream reader = File.OpenRead( path );

				settings = (VelbeVio.CustomSituations) serializer.Deserialize( reader );

				reader.Close();

			}
			catch( Exception exception )
			{
				System.Diagnostics.Trace.WriteLineIf(Settings.DebugLevel > 0,  "Failed to load custom situations: " + exception.Message );
			}

			return settings;
		}

		/// <summary>
		/// Unlike the situations loader, its error path checks Settings for null, so it can run
		/// before any configuration has been loaded.
		/// </summary>
		private static Scripts GetScripts( string path )
		{
			Scripts settings = null;

			try
			{
				XmlSerializer serializer = new XmlSerializer( typeof( Scripts ) );

				Stream reader = File.OpenRead( path );

				settings = (Scripts) serializer.Deserialize( reader );

				reader.Close();

			}
			catch( Exception exception )
			{
				System.Diagnostics.Trace.WriteLineIf((Settings != null && Settings.DebugLevel > 0),  "Failed to load Scripts: " + exception.Message );
			}

			return settings;
		}

		public void Start()
		{
			if( !Initialized )
				return;

		}


		public void Stop()
		{
			if( !Initialized )
				return;

			// Returns only after the monitor thread exits, which takes at most about one second of
			// its sleep.
			_stopMonitoring = true;

			// See if we need to wait for the monitor thread to terminate
			// This happens if the Service is stopped
			if( _monitorThread != null )
			{
				_monitorThread.Join();
			}

			_monitorThread = null;


			lock( _eventServerLock )
			{

			}

		}

		public void Dispose()
		{
			Stop();
		}

		/// <summary>
		/// Prints the current status of the event service.
		/// </summary>
		public void PrintStatus()
		{

			System.Console.WriteLine( "\nSTATUS:\n" );

			if( _zalmelinEventHandler != null )
			{
				System.Console.WriteLine( _zalmelinEventHandler.GetStatus() );
			}
			else
			{
				System.Console.WriteLine( "Not connected to Zalmelin system." );
			}
		}


		/// <summary>
		/// Prints the current list of situation types.
		/// </summary>
		public void PrintSituations( string filter = null )
		{
			// Upper-casing both the filter and the situation type makes the match a
			// case-insensitive substring test; example: filter "door" becomes "DOOR" and matches
			// type "FrontDoorOpen". A null or empty filter prints every type.
			filter = filter?.ToUpper();

			System.Console.WriteLine( "\nSituations:\n" );

			if( _zalmelinEventHandler != null )
			{
				var request = _zalmelinEventHandler.GetSituations();
				if( request != null )
				{
					foreach( Situation situation in request )
					{
						if( string.IsNullOrEmpty( filter ) || situation.Type.ToUpper().Contains( filter ) )
						{
							System.Console.WriteLine( situation.Type );
						}
					}
				}

			}
			else
			{
				System.Console.WriteLine( "Not connected." );
			}
		}

		/// <summary>
		/// Prints the current list of subscriptions.
		/// </summary>
		public void PrintSubscriptions()
		{

			System.Console.WriteLine( "\nSubscriptions:\n" );

			if( _zalmelinEventHandler != null )
			{
				System.Console.WriteLine( _zalmelinEventHandler.GetVXSubscriptionsStatus() );
			}
			else
			{
				System.Console.WriteLine( "Not connected." );
			}
		}


		/// <summary>
		/// Sets a camera online/offline.
		/// </summary>
		public void SetOnOffLine( bool onOff, string name )
		{
			// Needs Init to have run: before it the handler is null and this throws
			// NullReferenceException. The arguments are passed to the handler in reversed order,
			// name first.
			_zalmelinEventHandler.ReportCameraStateChange( name, onOff );
		}


		/// <summary>
		/// Sets camera motion.
		/// </summary>
		public void SetMotionDetected( bool onOff, string name )
		{
			_zalmelinEventHandler.ReportMotionDetected( name, onOff );
		}

		/// <summary>
		/// Tests VxConnect.
		/// </summary>
		public void TestVxConnect()
		{
			_zalmelinEventHandler.TestVxConnect();
		}


		/// <summary>
		/// Lists Zalmelin items.
		/// </summary>
		public void ListZalmelinItems( string id )
		{
			_zalmelinEventHandler.ListZalmelinItems( id );
		}

		/// <summary>
		/// Tests triggers.
		/// </summary>
		public void TestTrigger( string id, string triggerString )
		{
			_zalmelinEventHandler.TestTrigger( id, triggerString );
		}


		/// <summary>
		/// These two forward unchanged to the handler and, like the other forwarding methods, throw
		/// if Init has not created it.
		/// </summary>
		public void SendNotifySystemRegistered( string sSystemID, string sTypeID, string sConfig )
		{
			_zalmelinEventHandler.notifySystemRegistered( sSystemID, sTypeID, sConfig );
		}
		public void SendNotifyItemRegistered( string sSystemID, string sItemID, string sConfig )
		{
			_zalmelinEventHandler.notifyItemRegistered( sSystemID, sItemID, sConfig );
		}

		/// <summary>
		/// Does no work besides waiting: it wakes every second to check _stopMonitoring, and the
		/// inner check skips the sleep when a stop arrives between the loop test and the sleep.
		/// </summary>
		private void MonitorVxEventServers()
		{
			while( !_stopMonitoring )
			{
				{
					if( !_stopMonitoring )
					{
						Thread.Sleep( TimeSpan.FromMilliseconds( 1000 ) );
					}
				}
			}
		}





		/// <summary>
		/// Holder for the singleton; its explicit static constructor keeps the type from being
		/// marked beforefieldinit, so the instance is built on first access to Instance rather than
		/// earlier.
		/// </summary>
		private class InstanceClass
		{
			static InstanceClass()
			{ }

			// ReSharper disable once EmptyConstructor
			public InstanceClass()
			{ }

			public static readonly VxEventServerManager Instance = new VxEventServerManager();
		};

	}
}
