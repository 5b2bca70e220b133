/*
 * Lets .NET code subscribe to and unsubscribe from the two IFTMiddleware events through one lazily
 * found COM connection point. Each add advises that connection point with a new sink helper that
 * holds one delegate, and adds the helper to a shared list. Each remove unadvises the first helper
 * with an equal delegate, and releases the connection point when the list held only that helper.
 * Dispose unadvises whatever remains. All these methods lock on the provider.
 */
namespace NortaVex {
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
internal sealed class IFTMiddleware_EventProvider
    : IFTMiddleware_Event, IDisposable {
    /// <summary>
    /// Weak so the provider does not keep the container alive; Init reads Target when the
    /// connection point is needed.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;
    /// <summary>
    /// Holds helpers for both events; null when no connection point is held.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    private IConnectionPoint m_ConnectionPoint;

    private void Init() {
        IConnectionPoint tmpConnectionPoint = null;
        Guid tmpIID;
        // The interface ID of the event interface used when asking the container for its
        // connection point.
        tmpIID = new Guid(new byte[] {
            0xf,
            0x87,
            0xf8,
            0xa3,
            0x16,
            0xa9,
            0xe2,
            0x43,
            0x93,
            0x36,
            0x8b,
            0xa9,
            0x80,
            0xa7,
            0xc4,
            0x5
        });
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
        // If the weak Target was collected, the cast yields null and the call above throws before
        // this assignment.
        m_ConnectionPoint = (IConnectionPoint)tmpConnectionPoint;
        m_aEventSinkHelpers = new ArrayList();
    }

    // event method
    public void add_notifySourceRegistered(IFTMiddleware_notifySourceRegisteredEventHandler RaiseEvent) {
        // A new helper per call, so the same handler added twice needs two removes.
        IFTMiddleware_SinkHelper tmpSinkHelper;

        try {
            System.Threading.Monitor.Enter(this);
            if (m_ConnectionPoint == null) {
                Init();
            }
            tmpSinkHelper = new IFTMiddleware_SinkHelper();
            int tmpCookie = 0;
            // The cookie from Advise is what Unadvise needs later; the helper is listed only after
            // Advise succeeds.
            m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
            tmpSinkHelper.m_dwCookie = tmpCookie;
            tmpSinkHelper.m_notifySourceRegisteredDelegate = RaiseEvent;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally {
            System.Threading.Monitor.Exit(this);
        }
    }

    // event method
    public void remove_notifySourceRegistered(IFTMiddleware_notifySourceRegisteredEventHandler RaiseEvent) {
        int Count;
        int I;
        IFTMiddleware_SinkHelper tmpSinkHelper;

        try {
            System.Threading.Monitor.Enter(this);
            // A null list means there is nothing to remove, and the call does nothing.
            if (m_aEventSinkHelpers != null) {
                Count = m_aEventSinkHelpers.Count;
                for (I = 0; I < Count; I++) {
                    tmpSinkHelper = (IFTMiddleware_SinkHelper)m_aEventSinkHelpers[I];
                    // The null check skips helpers created for notifyAlarmAcknowledged, whose
                    // source-registered field is unset.
                    if (tmpSinkHelper.m_notifySourceRegisteredDelegate != null && tmpSinkHelper.m_notifySourceRegisteredDelegate.Equals(RaiseEvent)) {
                        m_aEventSinkHelpers.RemoveAt(I);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // Count was taken before RemoveAt, so 1 means the list is now empty and
                        // the connection point can be released.
                        if (Count == 1) {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Only the earliest matching helper is removed per call.
                        break;
                    }
                }
            }
        }
        finally {
            System.Threading.Monitor.Exit(this);
        }
    }

    // event method
    public void add_notifyAlarmAcknowledged(IFTMiddleware_notifyAlarmAcknowledgedEventHandler RaiseEvent) {
        IFTMiddleware_SinkHelper tmpSinkHelper;

        try {
            System.Threading.Monitor.Enter(this);
            if (m_ConnectionPoint == null) {
                Init();
            }
            tmpSinkHelper = new IFTMiddleware_SinkHelper();
            int tmpCookie = 0;
            m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
            tmpSinkHelper.m_dwCookie = tmpCookie;
            tmpSinkHelper.m_notifyAlarmAcknowledgedDelegate = RaiseEvent;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally {
            System.Threading.Monitor.Exit(this);
        }
    }

    // event method
    public void remove_notifyAlarmAcknowledged(IFTMiddleware_notifyAlarmAcknowledgedEventHandler RaiseEvent) {
        int Count;
        int I;
        IFTMiddleware_SinkHelper tmpSinkHelper;

        try {
            System.Threading.Monitor.Enter(this);
            if (m_aEventSinkHelpers != null) {
                Count = m_aEventSinkHelpers.Count;
                for (I = 0; I < Count; I++) {
                    tmpSinkHelper = (IFTMiddleware_SinkHelper)m_aEventSinkHelpers[I];
                    if (tmpSinkHelper.m_notifyAlarmAcknowledgedDelegate != null && tmpSinkHelper.m_notifyAlarmAcknowledgedDelegate.Equals(RaiseEvent)) {
                        m_aEventSinkHelpers.RemoveAt(I);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (Count == 1) {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        finally {
            System.Threading.Monitor.Exit(this);
        }
    }

    // constructor sets up weak reference for later use
    public IFTMiddleware_EventProvider(object RCWObj) {
        // Casting here surfaces a wrong object type at construction rather than at the first add.
        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)RCWObj, false);
    }

    public void Dispose() {
        // Unadvises every remaining handler and releases the connection point.
        try {
            System.Threading.Monitor.Enter(this);
            if (m_ConnectionPoint != null) {
                // The foreach loop is valid because nothing removes from the list while it runs
                // under the lock.
                foreach (IFTMiddleware_SinkHelper tmpSinkHelper in m_aEventSinkHelpers) {
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                // Clearing both fields lets a later add initialize again.
                m_aEventSinkHelpers = null;
            }
        }
        finally {
            System.Threading.Monitor.Exit(this);
        }
        GC.SuppressFinalize(this);
    }
}
}
