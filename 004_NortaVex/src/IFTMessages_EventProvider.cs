/*
 * Bridges the displayMessage event from a COM connection point to .NET handlers. The constructor
 * keeps only a weak reference to the container object. The first add looks up the connection
 * point, and each handler then gets its own sink helper, advised with its own cookie. Removing the
 * last handler, or calling Dispose, releases the connection point, so a later add runs Init again.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
namespace NortaVex
{
	internal sealed partial class IFTMessages_EventProvider : IFTMessages_Event, IDisposable
	{
		#region member
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Sinks currently advised, in the order they were added; this is null before Init and
		/// again after the last removal or Dispose.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		#endregion
		#region ctor
		public IFTMessages_EventProvider (object objIFTMessages)
		{
			// The cast throws at once if the object is not an IConnectionPointContainer; holding
			// it weakly does not keep the container alive.
			m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objIFTMessages, false);
		}
		#endregion
		#region private
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
			Guid gRef = new Guid(new byte[]{ 0x5b, 0x7e, 0xef, 0x3b, 0x2b, 0xaf, 0x06, 0x4d, 0x98, 0x2e, 0x31, 0x90, 0xdc, 0x75, 0x84, 0x32});
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref gRef, out pCP);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;
			m_aEventSinkHelpers = new ArrayList();
		}
		#endregion
		#region NortaVex.IFTMessages_Event Members
		public void add_displayMessage(NortaVex.IFTMessages_displayMessageEventHandler value) {
			lock(this) {
				if (m_ConnectionPoint == null)
					Init();
				IFTMessages_SinkHelper eventSink = new IFTMessages_SinkHelper();
				int iCookie = 0;
				// Advise returns the cookie that Unadvise later needs, and the sink is added to
				// the list only after advising succeeds.
				m_ConnectionPoint.Advise(eventSink, out iCookie);
				eventSink.m_dwCookie = iCookie;
				eventSink.m_displayMessageDelegate = value;
				m_aEventSinkHelpers.Add(eventSink);
			}
		}
		public void remove_displayMessage (NortaVex.IFTMessages_displayMessageEventHandler value) {
			lock(this) {
				if (m_aEventSinkHelpers != null) {
					int count = m_aEventSinkHelpers.Count;
					IFTMessages_SinkHelper eventSink;
					// count is read before RemoveAt, so count == 1 means this was the only sink.
					// Only the first matching sink is removed, so a handler added twice needs two
					// removals.
					for (int index=0; index<count; index++) {
						eventSink = (IFTMessages_SinkHelper)m_aEventSinkHelpers[index];
						if (eventSink.m_displayMessageDelegate != null && eventSink.m_displayMessageDelegate.Equals (value)) {
							m_aEventSinkHelpers.RemoveAt (index);
							m_ConnectionPoint.Unadvise (eventSink.m_dwCookie);
							if (count == 1) {
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		#endregion
		#region IDisposable Members
		public void Dispose()
		{
			// Unadvises every remaining handler and releases the connection point.
			lock(this) {
				if (m_ConnectionPoint != null) {
					foreach (IFTMessages_SinkHelper eventSink in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise (eventSink.m_dwCookie);
					Marshal.ReleaseComObject (m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
