using VxSdkNet;

namespace VxEventServer
{
	/// <summary>
	/// Logs in to the video system through the SDK, as the other Vx bridges do.
	/// </summary>
	public static class ConnectionManager
	{
		private const ushort VxPort = 443;
		private const string AppFingerprint = "YOUR_VX_APP_FINGERPRINT";

		/// <summary>
		/// The logged-in system, or null when the login is refused. A login in the licence's grace
		/// period counts as logged in.
		/// </summary>
		public static VXSystem ConnectToDVR( string ip, string user, string pass )
		{
			var system = new VXSystem( ip, VxPort, true, AppFingerprint );
			var result = system.Login( user, pass );
			if( result == VxSdkNet.Results.Value.Success || result == VxSdkNet.Results.Value.TrialPeriodExpired )
				return system;

			System.Diagnostics.Trace.WriteLine( "Vx login refused: " + result );
			system.Dispose();
			return null;
		}
	}
}
