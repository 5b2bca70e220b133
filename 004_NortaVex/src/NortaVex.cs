/*
 * Five sealed sink classes each implement one event interface and turn its incoming calls into
 * delegate invocations. Each class holds one public delegate field per interface method, plus an
 * integer cookie. Its internal constructor clears all of them, so a new sink forwards nothing
 * until code in the same assembly assigns delegates. Every interface method checks its own
 * delegate and passes its arguments through unchanged, in the same order. A call that arrives
 * while that delegate is null returns without effect or error, and the classes share no state with
 * one another.
 */
namespace NortaVex
{
	/// <summary>
	/// FHidden marks the type as hidden in a type library, and ClassInterfaceType.None stops COM
	/// from generating a class interface, so COM callers reach the sink only through the interface
	/// it implements.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IFTMiddleware_SinkHelper : IFTMiddleware
	{
		/// <summary>
		/// Starts at 0 and is neither read nor changed inside this class; it is public so other
		/// code can store a value in it.
		/// </summary>
		public int m_dwCookie;
		public IFTMiddleware_notifySourceRegisteredEventHandler m_notifySourceRegisteredDelegate;
		public IFTMiddleware_notifyAlarmAcknowledgedEventHandler m_notifyAlarmAcknowledgedDelegate;
		/// <summary>
		/// Forwards the string to the assigned handler; with no handler the notification is
		/// dropped.
		/// </summary>
		public void  notifySourceRegistered(string a)
		{
			if (m_notifySourceRegisteredDelegate != null)
			{
				m_notifySourceRegisteredDelegate(a);
				return ;
			}
		}
		
		/// <summary>
		/// Takes only an int; the IFTMiddleware2 version of this method takes a string before the
		/// int and uses a separate delegate type.
		/// </summary>
		public void  notifyAlarmAcknowledged(int a)
		{
			if (m_notifyAlarmAcknowledgedDelegate != null)
			{
				m_notifyAlarmAcknowledgedDelegate(a);
				return ;
			}
		}
		
		/// <summary>
		/// Internal, so only this assembly can create sinks; all fields begin cleared, so every
		/// notification is ignored until a delegate is assigned.
		/// </summary>
		internal IFTMiddleware_SinkHelper()
		{
			m_dwCookie = 0;
			m_notifySourceRegisteredDelegate = null;
			m_notifyAlarmAcknowledgedDelegate = null;
		}
	}
	
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IFTTrigger_SinkHelper : IFTTrigger
	{
		public int m_dwCookie;
		public IFTTrigger_triggerOutputEventHandler m_triggerOutputDelegate;
		public IFTTrigger_triggerEventEventHandler m_triggerEventDelegate;
		/// <summary>
		/// Arguments reach the handler in the order received, so a call with (a, b, c) invokes the
		/// delegate with (a, b, c); with no delegate the call is discarded.
		/// </summary>
		public void  triggerOutput(string a, int b, string c)
		{
			if (m_triggerOutputDelegate != null)
			{
				m_triggerOutputDelegate(a, b, c);
				return ;
			}
		}
		
		public void  triggerEvent(string a, string b)
		{
			if (m_triggerEventDelegate != null)
			{
				m_triggerEventDelegate(a, b);
				return ;
			}
		}
		
		internal IFTTrigger_SinkHelper()
		{
			m_dwCookie = 0;
			m_triggerOutputDelegate = null;
			m_triggerEventDelegate = null;
		}
	}
	
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IFTMiddleware2_SinkHelper : IFTMiddleware2
	{
		/// <summary>
		/// Each of these five handler fields is set independently, and leaving any one null
		/// silences only that notification.
		/// </summary>
		public int m_dwCookie;
		public IFTMiddleware2_notifyItemRegisteredEventHandler m_notifyItemRegisteredDelegate;
		public IFTMiddleware2_notifyItemDeregisteredEventHandler m_notifyItemDeregisteredDelegate;
		public IFTMiddleware2_notifySystemRegisteredEventHandler m_notifySystemRegisteredDelegate;
		public IFTMiddleware2_notifySystemDeregisteredEventHandler m_notifySystemDeregisteredDelegate;
		public IFTMiddleware2_notifyAlarmAcknowledgedEventHandler m_notifyAlarmAcknowledgedDelegate;
		public void  notifyItemRegistered(string a, string b, string c)
		{
			if (m_notifyItemRegisteredDelegate != null)
			{
				m_notifyItemRegisteredDelegate(a, b, c);
				return ;
			}
		}
		
		public void  notifyItemDeregistered(string a, string b)
		{
			if (m_notifyItemDeregisteredDelegate != null)
			{
				m_notifyItemDeregisteredDelegate(a, b);
				return ;
			}
		}
		
		public void  notifySystemRegistered(string a, string b, string c)
		{
			if (m_notifySystemRegisteredDelegate != null)
			{
				m_notifySystemRegisteredDelegate(a, b, c);
				return ;
			}
		}
		
		public void  notifySystemDeregistered(string a)
		{
			if (m_notifySystemDeregisteredDelegate != null)
			{
				m_notifySystemDeregisteredDelegate(a);
				return ;
			}
		}
		
		public void  notifyAlarmAcknowledged(string a, int b)
		{
			if (m_notifyAlarmAcknowledgedDelegate != null)
			{
				m_notifyAlarmAcknowledgedDelegate(a, b);
				return ;
			}
		}
		
		internal IFTMiddleware2_SinkHelper()
		{
			m_dwCookie = 0;
			m_notifyItemRegisteredDelegate = null;
			m_notifyItemDeregisteredDelegate = null;
			m_notifySystemRegisteredDelegate = null;
			m_notifySystemDeregisteredDelegate = null;
			m_notifyAlarmAcknowledgedDelegate = null;
		}
	}
	
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IFTTrigger2_SinkHelper : IFTTrigger2
	{
		public int m_dwCookie;
		public IFTTrigger2_triggerOutputEventHandler m_triggerOutputDelegate;
		public IFTTrigger2_triggerEventEventHandler m_triggerEventDelegate;
		/// <summary>
		/// Unlike IFTTrigger.triggerOutput, this carries an extra leading string, so it needs its
		/// own four-parameter delegate type.
		/// </summary>
		public void  triggerOutput(string a, string b, int c, string d)
		{
			if (m_triggerOutputDelegate != null)
			{
				m_triggerOutputDelegate(a, b, c, d);
				return ;
			}
		}
		
		public void  triggerEvent(string a, string b, string c)
		{
			if (m_triggerEventDelegate != null)
			{
				m_triggerEventDelegate(a, b, c);
				return ;
			}
		}
		
		internal IFTTrigger2_SinkHelper()
		{
			m_dwCookie = 0;
			m_triggerOutputDelegate = null;
			m_triggerEventDelegate = null;
		}
	}
	
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IFTMessages_SinkHelper : IFTMessages
	{
		public int m_dwCookie;
		public IFTMessages_displayMessageEventHandler m_displayMessageDelegate;
		/// <summary>
		/// The array e is handed on as the same reference, with no copy and no check of its
		/// contents.
		/// </summary>
		public void  displayMessage(string a, string b, int c, int d, string[] e)
		{
			if (m_displayMessageDelegate != null)
			{
				m_displayMessageDelegate(a, b, c, d, e);
				return ;
			}
		}
		
		internal IFTMessages_SinkHelper()
		{
			m_dwCookie = 0;
			m_displayMessageDelegate = null;
		}
	}
}
