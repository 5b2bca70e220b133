/*
 * Forwards two COM events, triggerOutput and triggerEvent, from a container object's connection
 * point to .NET handlers. Both events share one connection point and one sink list. Each add, for
 * either event, advises a new sink helper that has only that event's delegate set. The connection
 * point is fetched on the first add. It is released when the last sink of either kind is removed,
 * or when Dispose runs.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
namespace NortaVex
{
	internal sealed partial class IFTTrigger2_EventProvider : IFTTrigger2_Event, IDisposable
	{
		#region member
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Holds the sinks of both events mixed together; which event a sink serves shows only in
		/// which of its delegate fields is non-null.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		#endregion
		#region ctor
		public IFTTrigger2_EventProvider (object objIFTTrigger2)
		{
			// Only a weak reference is kept, so Init reaches the container through Target.
			m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objIFTTrigger2, false);
		}
		#endregion
		#region private
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
			// The identifier selects which of the container's connection points supplies these
			// events.
			Guid gRef = new Guid(new byte[]{ 0xba, 0xe0, 0xbd, 0xc6, 0xb1, 0xb4, 0x5e, 0x49, 0xbe, 0x28, 0x0d, 0x68, 0xa5, 0xc9, 0xaf, 0xfa});
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref gRef, out pCP);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;
			m_aEventSinkHelpers = new ArrayList();
		}
		#endregion
		#region NortaVex.IFTTrigger2_Event Members
		public void add_triggerOutput(NortaVex.IFTTrigger2_triggerOutputEventHandler value) {
			lock(this) {
				if (m_ConnectionPoint == null)
					Init();
				IFTTrigger2_SinkHelper eventSink = new IFTTrigger2_SinkHelper();
				int iCookie = 0;
				m_ConnectionPoint.Advise(eventSink, out iCookie);
				eventSink.m_dwCookie = iCookie;
				eventSink.m_triggerOutputDelegate = value;
				m_aEventSinkHelpers.Add(eventSink);
			}
		}
		public void remove_triggerOutput (NortaVex.IFTTrigger2_triggerOutputEventHandler value) {
			lock(this) {
				if (m_aEventSinkHelpers != null) {
					// count is taken before removal, so count == 1 means this was the last sink of
					// either event, not just of triggerOutput.
					int count = m_aEventSinkHelpers.Count;
					IFTTrigger2_SinkHelper eventSink;
					for (int index=0; index<count; index++) {
						eventSink = (IFTTrigger2_SinkHelper)m_aEventSinkHelpers[index];
						if (eventSink.m_triggerOutputDelegate != null && eventSink.m_triggerOutputDelegate.Equals (value)) {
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
		/// <summary>
		/// Follows the same steps as add_triggerOutput, but fills m_triggerEventDelegate instead,
		/// so neither remover matches the other event's sinks.
		/// </summary>
		public void add_triggerEvent(NortaVex.IFTTrigger2_triggerEventEventHandler value) {
			lock(this) {
				if (m_ConnectionPoint == null)
					Init();
				IFTTrigger2_SinkHelper eventSink = new IFTTrigger2_SinkHelper();
				int iCookie = 0;
				m_ConnectionPoint.Advise(eventSink, out iCookie);
				eventSink.m_dwCookie = iCookie;
				eventSink.m_triggerEventDelegate = value;
				m_aEventSinkHelpers.Add(eventSink);
			}
		}
		public void remove_triggerEvent (NortaVex.IFTTrigger2_triggerEventEventHandler value) {
			lock(this) {
				if (m_aEventSinkHelpers != null) {
					int count = m_aEventSinkHelpers.Count;
					IFTTrigger2_SinkHelper eventSink;
					// Example: with one triggerOutput sink and one triggerEvent sink, count is 2,
					// so removing the triggerEvent handler keeps the connection point. Removing
					// the triggerOutput handler afterwards sees count 1 and releases it.
					for (int index=0; index<count; index++) {
						eventSink = (IFTTrigger2_SinkHelper)m_aEventSinkHelpers[index];
						if (eventSink.m_triggerEventDelegate != null && eventSink.m_triggerEventDelegate.Equals (value)) {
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
					// Sinks of both events are unadvised here, since they share this one list.
					foreach (IFTTrigger2_SinkHelper eventSink in m_aEventSinkHelpers)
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
