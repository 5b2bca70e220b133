/*
 * Keeps one notification connection to an ISerSystem open while Enabled is true, and forwards its
 * events to the registered IWebSocketManagerCallbacks. Opening asks the system for an event
 * notifier, hooks its four events and subscribes. Closing unhooks those events, unsubscribes and
 * drops the notifier. Two one-shot timers drive recovery: the heartbeat timer reconnects after 75
 * seconds of silence, and the connect timer retries 30 seconds after a failed or silent
 * connection. Every new connection goes through Reconnect, which closes first.
 */
using Dranetia.Serenity.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Timers;

namespace Dranetia.Serenity.Transport
{
	/// <summary>
	/// Each registered instance is called once per established connection and once per received
	/// event, in the order the enumerable yields them.
	/// </summary>
	public interface IWebSocketManagerCallbacks
	{
		Task WebSocketConnectionEstablished( WebSocketManager sender );
		Task WebSocketEventReceived( WebSocketManager sender, ISerEvent serEvent );
	}

	public class WebSocketManager : IDisposable
	{
		/// <summary>
		/// Both timers are one-shot (AutoReset false), so each must be restarted explicitly; 75
		/// seconds with no event or heartbeat counts as a lost connection.
		/// </summary>
		private const int HEARTBEAT_TIMER_INTERVAL_MS = 75 * 1000;
		private const int CONNECT_TIMER_INTERVAL_MS = 30 * 1000;

		public ISerSystem System { get; }
		private ISerEventNotifier _serEventNotifier;
		private bool _enabled;
		private readonly Timer _heartbeatTimer;
		private readonly Timer _connectTimer;
		/// <summary>
		/// Reset to zero at the start of each open attempt and counted up by events and heartbeats;
		/// Reconnect(false) uses zero here to tell a connection that never delivered anything from
		/// one that did.
		/// </summary>
		private long _messagesReceivedSinceLastConnectionAttempt;
		private bool _openingWebSocket;
		/// <summary>
		/// Generation number raised by every open and every close; an open whose captured number no
		/// longer matches has been superseded and must not install its notifier.
		/// </summary>
		private int _openAttempt;

		private readonly IEnumerable<IWebSocketManagerCallbacks> _callbacks;
		private readonly bool _userNotifications;
		private readonly bool _allEvents;
		private readonly ISet<string> _desiredNotifications;

		public WebSocketManager( ISerSystem system, IEnumerable<IWebSocketManagerCallbacks> callbacks, bool userNotifications )
			: this( system, callbacks, userNotifications, false )
		{
		}

		public WebSocketManager( ISerSystem system, IEnumerable<IWebSocketManagerCallbacks> callbacks, ISet<string> desiredSituations )
			: this( system, callbacks, false, false, desiredSituations )
		{
		}

		// should only be available internally for debugging
		public WebSocketManager( ISerSystem system, IEnumerable<IWebSocketManagerCallbacks> callbacks, bool userNotifications, bool allEvents )
			: this( system, callbacks, userNotifications, allEvents, null )
		{
		}

		private WebSocketManager( ISerSystem system, IEnumerable<IWebSocketManagerCallbacks> callbacks, bool userNotifications, bool allEvents, ISet<string> desiredNotifications )
		{
			System = system;

			_callbacks = callbacks;
			_userNotifications = userNotifications;
			_allEvents = allEvents;
			_desiredNotifications = desiredNotifications;

			_heartbeatTimer = new Timer();
			_heartbeatTimer.Interval = HEARTBEAT_TIMER_INTERVAL_MS;
			_heartbeatTimer.AutoReset = false;
			_heartbeatTimer.Elapsed += _heartbeatTimer_Elapsed;

			_connectTimer = new Timer();
			_connectTimer.Interval = CONNECT_TIMER_INTERVAL_MS;
			_connectTimer.AutoReset = false;
			_connectTimer.Elapsed += _connectTimer_Elapsed;
		}

		public void Dispose()
		{
			// SerEventNotifier does not implement IDisposable
			Enabled = false;
			CloseWebSocket();

			_heartbeatTimer.Elapsed -= _heartbeatTimer_Elapsed;
			_connectTimer.Elapsed -= _connectTimer_Elapsed;
		}

		private async Task OpenWebSocketAsync()
		{
			// Prevents overlapping opens while an await is pending. The flag is cleared in finally
			// for the current attempt, or when the socket is closed.
			if( _openingWebSocket )
			{
				// The class has a property named System, so the System namespace has to be reached
				// through global::.
				global::System.Diagnostics.Trace.WriteLine( "Already opening web socket." );
				return;
			}

			if( _serEventNotifier != null )
			{
				global::System.Diagnostics.Trace.WriteLine( "Web socket must be closed prior to opening." );
				return;
			}

			// Example: attempt 3 starts here and awaits; a CloseWebSocket in between raises
			// _openAttempt to 4, so the check after the await sees 3 != 4 and drops the result,
			// and the finally block leaves the flag alone.
			var attempt = ++_openAttempt;
			try
			{
				_openingWebSocket = true;

				// Arming the heartbeat timer before the await means that if this attempt throws,
				// the timer still fires 75 seconds later and retries through Reconnect, provided
				// the manager is enabled and nothing stops the timer first.
				ResetHeartbeatTimer();
				_messagesReceivedSinceLastConnectionAttempt = 0;

				global::System.Diagnostics.Trace.WriteLine( "Attempting to open web socket." );

				// GetSerEventNotifierAsync is used when it desires heartbeats and most events.
				// GetSerEventNotifier is an older version that requests all events, but not heartbeats.  All events is not working with Zalmelin.
				ISerEventNotifier notifier;
				if( _desiredNotifications != null )
				{
					notifier = await System.GetSerEventNotifierAsync( _desiredNotifications );
				}
				else
				{
					notifier = await System.GetSerEventNotifierAsync( _userNotifications, _allEvents );
				}

				if( attempt != _openAttempt )
					return;
				_serEventNotifier = notifier;

				if( _serEventNotifier != null )
				{
					{
						_serEventNotifier.OnEventReceived += OnEventReceivedHandler;
						_serEventNotifier.OnHeartbeatReceived += OnHeartbeatReceivedHandler;
						_serEventNotifier.OnNotificationError += OnNotificationErrorHandler;
						_serEventNotifier.OnNotificationsEnded += OnNotificationsEndedHandler;

						_serEventNotifier.SubscribeForNotifications();
						foreach( var callback in _callbacks )
						{
							callback.WebSocketConnectionEstablished( this );
						}
					}
					ResetHeartbeatTimer();

					return;
				}
				else
				{
					global::System.Diagnostics.Trace.WriteLine( "Failed to retrieve SerEventNotifier." );
					StartConnectTimer();
				}
			}
			catch( Exception exception )
			{
				global::System.Diagnostics.Trace.WriteLine( exception.ToString() );
			}
			finally
			{
				if( attempt == _openAttempt )
					_openingWebSocket = false;
			}
		}

		private void CloseWebSocket()
		{
			_heartbeatTimer.Stop();
			_connectTimer.Stop();

			// Clearing the flag and raising _openAttempt together lets a new open start at once,
			// while any open still awaiting is recognised as stale when it resumes.
			_openingWebSocket = false;
			_openAttempt++;

			if( _serEventNotifier != null )
			{
				global::System.Diagnostics.Trace.WriteLine( "Closing web socket." );

				_serEventNotifier.OnEventReceived -= OnEventReceivedHandler;
				_serEventNotifier.OnHeartbeatReceived -= OnHeartbeatReceivedHandler;
				_serEventNotifier.OnNotificationError -= OnNotificationErrorHandler;
				_serEventNotifier.OnNotificationsEnded -= OnNotificationsEndedHandler;

				_serEventNotifier.UnsubscribeForNotifications();
				_serEventNotifier = null;
			}
		}

		private void OnEventReceivedHandler( object sender, ISerEvent serEvent )
		{
			_messagesReceivedSinceLastConnectionAttempt++;

			ResetHeartbeatTimer();

			foreach( var callback in _callbacks )
			{
				callback.WebSocketEventReceived( this, serEvent );
			}
		}

		private void OnHeartbeatReceivedHandler( object sender, EventArgs e )
		{
			_messagesReceivedSinceLastConnectionAttempt++;

			ResetHeartbeatTimer();
		}

		/// <summary>
		/// Stop followed by Start restarts the full 75-second interval; when disabled the timer
		/// stays stopped, so no reconnect can fire from it.
		/// </summary>
		private void ResetHeartbeatTimer()
		{
			_heartbeatTimer.Stop();
			if( Enabled )
				_heartbeatTimer.Start();
		}

		private void OnNotificationsEndedHandler( object sender, EventArgs e )
		{
			global::System.Diagnostics.Trace.WriteLine( "OnNotificationsEndedHandler: " + e.ToString() );
			// Passing false makes the retry immediate only if this connection received at least
			// one message; otherwise the connect timer delays it by 30 seconds.
			Reconnect( false );
		}

		private void OnNotificationErrorHandler( object sender, EventArgs e )
		{
			global::System.Diagnostics.Trace.WriteLine( "OnNotificationErrorHandler: " + e.ToString() );
			Reconnect( false );
		}

		public bool Enabled
		{
			get
			{
				return _enabled;
			}
			set
			{
				if( _enabled != value )
				{
					_enabled = value;

					if( _enabled )
					{
						Reconnect( true );
					}
					else
					{
						CloseWebSocket();
					}
				}
			}
		}

		private void _heartbeatTimer_Elapsed( object sender, ElapsedEventArgs e )
		{
			global::System.Diagnostics.Trace.WriteLine( "Web socket heartbeart timer elapsed." );

			Reconnect( true );
		}

		/// <summary>
		/// Always closes first, so any existing notifier is unhooked and any pending open becomes
		/// stale before a new one starts; when disabled it only closes. Example: after an error
		/// with 5 messages received it reopens at once; with 0 it waits 30 seconds.
		/// </summary>
		private void Reconnect( bool immediately )
		{
			CloseWebSocket();
			if( Enabled )
			{
				if( immediately || _messagesReceivedSinceLastConnectionAttempt > 0 )
				{
					if( OpenWebSocketAsync().Status == TaskStatus.Created )
					{
						OpenWebSocketAsync().Start();
					}
				}
				else
				{
					StartConnectTimer();
				}
			}
		}

		private void StartConnectTimer()
		{
			_connectTimer.Stop();
			_connectTimer.Start();

			global::System.Diagnostics.Trace.WriteLine( string.Format( "Web socket will reconnect in {0} seconds.", _connectTimer.Interval / 1000 ) );
		}

		private void _connectTimer_Elapsed( object sender, ElapsedEventArgs e )
		{
			Reconnect( true );
		}
	}
}
