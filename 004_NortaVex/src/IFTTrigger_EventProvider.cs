/*
 * Lets .NET code subscribe to and unsubscribe from IFTTrigger's triggerOutput and triggerEvent
 * events over one COM connection point. The first add, or the first add after a release, finds
 * that connection point through a weakly held container. Each add gets a new sink helper and
 * Advise cookie, and each remove unadvises the earliest helper with an equal delegate. The
 * connection point is released when its last helper goes or at Dispose. The provider's own lock
 * guards the list and the connection point together.
 */
namespace NortaVex {
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
internal sealed class IFTTrigger_EventProvider
    : IFTTrigger_Event, IDisposable {
    /// <summary>
    /// Does not keep the container alive; Init dereferences it each time the connection point must
    /// be found.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;
    /// <summary>
    /// Helpers for both trigger events in subscription order; null until Init and after a release.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    private IConnectionPoint m_ConnectionPoint;

    private void Init() {
        IConnectionPoint tmpConnectionPoint = null;
        Guid tmpIID;
        // The interface ID of the event interface passed to FindConnectionPoint.
        tmpIID = new Guid(new byte[] {
            0xe7,
            0x6c,
            0x75,
            0x6b,
            0xa2,
            0xce,
            0xe5,
            0x43,
            0x9c,
            0xb8,
            0xa1,
            0x2a,
            0x7,
            0x85,
            0xdf,
            0x7b
        });
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
        // Reached only if the container was still alive; otherwise the call above throws and the
        // field stays null.
        m_ConnectionPoint = (IConnectionPoint)tmpConnectionPoint;
        m_aEventSinkHelpers = new ArrayList();
    }

    // event method
    public void add_triggerOutput(IFTTrigger_triggerOutputEventHandler RaiseEvent) {
        IFTTrigger_SinkHelper tmpSinkHelper;

        try {
            System.Threading.Monitor.Enter(this);
            if (m_ConnectionPoint == null) {
                Init();
            }
            tmpSinkHelper = new IFTTrigger_SinkHelper();
            int tmpCookie = 0;
            // Advise must succeed before the helper is listed, so a failed Advise leaves no stale
            // cookie in the list.
            m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
            tmpSinkHelper.m_dwCookie = tmpCookie;
            // Only this delegate field is set, which lets remove_triggerEvent skip this helper.
            tmpSinkHelper.m_triggerOutputDelegate = RaiseEvent;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally {
            System.Threading.Monitor.Exit(this);
        }
    }

    // event method
    public void remove_triggerOutput(IFTTrigger_triggerOutputEventHandler RaiseEvent) {
        int Count;
        int I;
        IFTTrigger_SinkHelper tmpSinkHelper;

        try {
            System.Threading.Monitor.Enter(this);
            if (m_aEventSinkHelpers != null) {
                // Count includes the helper about to be removed; with one triggerOutput helper and
                // one triggerEvent helper, Count is 2, so removing either keeps the connection
                // point.
                Count = m_aEventSinkHelpers.Count;
                for (I = 0; I < Count; I++) {
                    tmpSinkHelper = (IFTTrigger_SinkHelper)m_aEventSinkHelpers[I];
                    if (tmpSinkHelper.m_triggerOutputDelegate != null && tmpSinkHelper.m_triggerOutputDelegate.Equals(RaiseEvent)) {
                        m_aEventSinkHelpers.RemoveAt(I);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // Count of 1 means this was the only helper of either kind, so the
                        // connection point is released and the next add runs Init again.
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

    // event method
    public void add_triggerEvent(IFTTrigger_triggerEventEventHandler RaiseEvent) {
        IFTTrigger_SinkHelper tmpSinkHelper;

        try {
            System.Threading.Monitor.Enter(this);
            if (m_ConnectionPoint == null) {
                Init();
            }
            tmpSinkHelper = new IFTTrigger_SinkHelper();
            int tmpCookie = 0;
            m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
            tmpSinkHelper.m_dwCookie = tmpCookie;
            tmpSinkHelper.m_triggerEventDelegate = RaiseEvent;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally {
            System.Threading.Monitor.Exit(this);
        }
    }

    // event method
    public void remove_triggerEvent(IFTTrigger_triggerEventEventHandler RaiseEvent) {
        int Count;
        int I;
        IFTTrigger_SinkHelper tmpSinkHelper;

        try {
            System.Threading.Monitor.Enter(this);
            if (m_aEventSinkHelpers != null) {
                Count = m_aEventSinkHelpers.Count;
                for (I = 0; I < Count; I++) {
                    tmpSinkHelper = (IFTTrigger_SinkHelper)m_aEventSinkHelpers[I];
                    // Matches only helpers created by add_triggerEvent; the break after removal
                    // means one call drops one helper.
                    if (tmpSinkHelper.m_triggerEventDelegate != null && tmpSinkHelper.m_triggerEventDelegate.Equals(RaiseEvent)) {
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
    public IFTTrigger_EventProvider(object RCWObj) {
        // Throws InvalidCastException here if the object does not expose
        // IConnectionPointContainer.
        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)RCWObj, false);
    }

    public void Dispose() {
        // Unadvises every remaining handler and releases the connection point.
        try {
            System.Threading.Monitor.Enter(this);
            // Does nothing when no connection point is held, which includes a repeated Dispose.
            if (m_ConnectionPoint != null) {
                foreach (IFTTrigger_SinkHelper tmpSinkHelper in m_aEventSinkHelpers) {
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                // Fields return to their constructed state, so a later add would initialize again.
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
