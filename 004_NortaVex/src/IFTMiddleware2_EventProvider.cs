/*
 * Lets .NET code subscribe to and unsubscribe from the five IFTMiddleware2 events through one COM
 * connection point. The connection point is looked up lazily by Init on the first add after
 * construction or after a release, and is reached through a weakly held container. Each add method
 * advises the connection point with a new sink helper and stores that handler in the shared list.
 * Each remove method finds the first helper holding an equal delegate, unadvises its cookie, and
 * tears down the connection point once that was the last helper. All of this runs under a lock on
 * the provider itself.
 */
namespace NortaVex {
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
/// <summary>
/// Routes IFTMiddleware2 events to .NET handlers. All five events share one connection point and
/// one helper list. Each add creates a separate sink helper with its own Advise cookie, and the
/// connection point is released when the list empties across all five events, or at Dispose.
/// </summary>
internal sealed class IFTMiddleware2_EventProvider
    : IFTMiddleware2_Event, IDisposable {
    /// <summary>
    /// Holds the container passed to the constructor without keeping it alive; Init reads its
    /// Target only when the connection point has to be looked up again.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;
    /// <summary>
    /// Shared by all five events; null before the first add and again after the last removal or
    /// Dispose, which is why the remove methods check it for null.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Null means "not initialized"; every add method tests this field to decide whether Init must
    /// run first.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    private void Init() {
        IConnectionPoint tmpConnectionPoint = null;
        Guid tmpIID;
        // The interface ID of the outgoing event interface whose connection point the container is
        // asked for.
        tmpIID = new Guid(new byte[] {
            0x41,
            0xdd,
            0x5c,
            0xed,
            0x93,
            0x43,
            0x88,
            0x4b,
            0xbf,
            0x30,
            0xf2,
            0x50,
            0x90,
            0x5d,
            0x57,
            0xc8
        });
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
        // If the container has been collected, Target is null and the call above throws before
        // this assignment, so m_ConnectionPoint stays null and no list is created.
        m_ConnectionPoint = (IConnectionPoint)tmpConnectionPoint;
        // A fresh list on each initialization, so helpers from a connection point that was already
        // released never mix with new ones.
        m_aEventSinkHelpers = new ArrayList();
    }

    // event method
    public void add_notifyItemRegistered(IFTMiddleware2_notifyItemRegisteredEventHandler RaiseEvent) {
        // Every call builds its own helper, even for a delegate already added; adding one handler
        // twice gives two helpers with two cookies, and it takes two remove calls to drop both.
        IFTMiddleware2_SinkHelper tmpSinkHelper;

        try {
            // One lock on the provider covers all adds, removes and Dispose, because they all read
            // and replace the same list and connection point.
            System.Threading.Monitor.Enter(this);
            // The connection point is found on the first add, and found again after a removal or
            // Dispose has released it.
            if (m_ConnectionPoint == null) {
                Init();
            }
            tmpSinkHelper = new IFTMiddleware2_SinkHelper();
            int tmpCookie = 0;
            // Advise runs before the helper is stored, so if it throws, the helper never enters
            // the list and no cookie is left to unadvise.
            m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
            tmpSinkHelper.m_dwCookie = tmpCookie;
            // Only this event's delegate field is filled; the helper's other event fields stay
            // null, and the remove methods rely on that to skip helpers that belong to other
            // events.
            tmpSinkHelper.m_notifyItemRegisteredDelegate = RaiseEvent;
            // List order is subscription order, so a later removal matches the earliest helper
            // with an equal delegate.
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally {
            System.Threading.Monitor.Exit(this);
        }
    }

    // event method
    public void remove_notifyItemRegistered(IFTMiddleware2_notifyItemRegisteredEventHandler RaiseEvent) {
        int Count;
        int I;
        IFTMiddleware2_SinkHelper tmpSinkHelper;

        try {
            System.Threading.Monitor.Enter(this);
            // A null list means nothing is subscribed, so the call does nothing; a delegate that
            // was never added also falls through the loop without any change.
            if (m_aEventSinkHelpers != null) {
                // Count is read before removal, so it still includes the helper about to go. With
                // two notifyItemRegistered handlers and one notifySystemRegistered handler, Count
                // is 3, and removing one leaves two helpers and the connection point in place.
                Count = m_aEventSinkHelpers.Count;
                for (I = 0; I < Count; I++) {
                    tmpSinkHelper = (IFTMiddleware2_SinkHelper)m_aEventSinkHelpers[I];
                    // Delegate equality compares target and method, so a separately created
                    // delegate for the same handler still matches.
                    if (tmpSinkHelper.m_notifyItemRegisteredDelegate != null && tmpSinkHelper.m_notifyItemRegisteredDelegate.Equals(RaiseEvent)) {
                        // The loop breaks right after this, so the shifted indices and the stale
                        // Count are never used again.
                        m_aEventSinkHelpers.RemoveAt(I);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (Count == 1) {
                            // Count of 1 means the list held only this helper across all five
                            // events; after it goes, both fields are cleared so the next add runs
                            // Init again.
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
    public void add_notifyItemDeregistered(IFTMiddleware2_notifyItemDeregisteredEventHandler RaiseEvent) {
        IFTMiddleware2_SinkHelper tmpSinkHelper;

        try {
            System.Threading.Monitor.Enter(this);
            if (m_ConnectionPoint == null) {
                Init();
            }
            tmpSinkHelper = new IFTMiddleware2_SinkHelper();
            int tmpCookie = 0;
            m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
            tmpSinkHelper.m_dwCookie = tmpCookie;
            tmpSinkHelper.m_notifyItemDeregisteredDelegate = RaiseEvent;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally {
            System.Threading.Monitor.Exit(this);
        }
    }

    // event method
    public void remove_notifyItemDeregistered(IFTMiddleware2_notifyItemDeregisteredEventHandler RaiseEvent) {
        // Same search-and-release steps as remove_notifyItemRegistered, matched on the
        // deregistered delegate field.
        int Count;
        int I;
        IFTMiddleware2_SinkHelper tmpSinkHelper;

        try {
            System.Threading.Monitor.Enter(this);
            if (m_aEventSinkHelpers != null) {
                Count = m_aEventSinkHelpers.Count;
                for (I = 0; I < Count; I++) {
                    tmpSinkHelper = (IFTMiddleware2_SinkHelper)m_aEventSinkHelpers[I];
                    if (tmpSinkHelper.m_notifyItemDeregisteredDelegate != null && tmpSinkHelper.m_notifyItemDeregisteredDelegate.Equals(RaiseEvent)) {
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

    // event method
    public void add_notifySystemRegistered(IFTMiddleware2_notifySystemRegisteredEventHandler RaiseEvent) {
        IFTMiddleware2_SinkHelper tmpSinkHelper;

        try {
            System.Threading.Monitor.Enter(this);
            if (m_ConnectionPoint == null) {
                Init();
            }
            tmpSinkHelper = new IFTMiddleware2_SinkHelper();
            int tmpCookie = 0;
            m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
            tmpSinkHelper.m_dwCookie = tmpCookie;
            tmpSinkHelper.m_notifySystemRegisteredDelegate = RaiseEvent;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally {
            System.Threading.Monitor.Exit(this);
        }
    }

    // event method
    public void remove_notifySystemRegistered(IFTMiddleware2_notifySystemRegisteredEventHandler RaiseEvent) {
        // Same steps again, matched on the system-registered delegate; helpers added for item
        // events have this field null and are skipped.
        int Count;
        int I;
        IFTMiddleware2_SinkHelper tmpSinkHelper;

        try {
            System.Threading.Monitor.Enter(this);
            if (m_aEventSinkHelpers != null) {
                Count = m_aEventSinkHelpers.Count;
                for (I = 0; I < Count; I++) {
                    tmpSinkHelper = (IFTMiddleware2_SinkHelper)m_aEventSinkHelpers[I];
                    if (tmpSinkHelper.m_notifySystemRegisteredDelegate != null && tmpSinkHelper.m_notifySystemRegisteredDelegate.Equals(RaiseEvent)) {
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

    // event method
    public void add_notifySystemDeregistered(IFTMiddleware2_notifySystemDeregisteredEventHandler RaiseEvent) {
        IFTMiddleware2_SinkHelper tmpSinkHelper;

        try {
            System.Threading.Monitor.Enter(this);
            if (m_ConnectionPoint == null) {
                Init();
            }
            tmpSinkHelper = new IFTMiddleware2_SinkHelper();
            int tmpCookie = 0;
            m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
            tmpSinkHelper.m_dwCookie = tmpCookie;
            tmpSinkHelper.m_notifySystemDeregisteredDelegate = RaiseEvent;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally {
            System.Threading.Monitor.Exit(this);
        }
    }

    // event method
    public void remove_notifySystemDeregistered(IFTMiddleware2_notifySystemDeregisteredEventHandler RaiseEvent) {
        int Count;
        int I;
        IFTMiddleware2_SinkHelper tmpSinkHelper;

        try {
            System.Threading.Monitor.Enter(this);
            if (m_aEventSinkHelpers != null) {
                Count = m_aEventSinkHelpers.Count;
                for (I = 0; I < Count; I++) {
                    tmpSinkHelper = (IFTMiddleware2_SinkHelper)m_aEventSinkHelpers[I];
                    if (tmpSinkHelper.m_notifySystemDeregisteredDelegate != null && tmpSinkHelper.m_notifySystemDeregisteredDelegate.Equals(RaiseEvent)) {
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

    // event method
    public void add_notifyAlarmAcknowledged(IFTMiddleware2_notifyAlarmAcknowledgedEventHandler RaiseEvent) {
        IFTMiddleware2_SinkHelper tmpSinkHelper;

        try {
            System.Threading.Monitor.Enter(this);
            if (m_ConnectionPoint == null) {
                Init();
            }
            tmpSinkHelper = new IFTMiddleware2_SinkHelper();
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
    public void remove_notifyAlarmAcknowledged(IFTMiddleware2_notifyAlarmAcknowledgedEventHandler RaiseEvent) {
        int Count;
        int I;
        IFTMiddleware2_SinkHelper tmpSinkHelper;

        try {
            System.Threading.Monitor.Enter(this);
            if (m_aEventSinkHelpers != null) {
                Count = m_aEventSinkHelpers.Count;
                for (I = 0; I < Count; I++) {
                    tmpSinkHelper = (IFTMiddleware2_SinkHelper)m_aEventSinkHelpers[I];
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
    public IFTMiddleware2_EventProvider(object RCWObj) {
        // The cast throws InvalidCastException at construction if the object is not a connection
        // point container; passing false makes this a short weak reference.
        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)RCWObj, false);
    }

    public void Dispose() {
        // Unadvises every remaining handler and releases the connection point.
        try {
            System.Threading.Monitor.Enter(this);
            // A null connection point means nothing is subscribed or Dispose already ran, so a
            // second call does nothing.
            if (m_ConnectionPoint != null) {
                // Index-based loop over the list; the list is not changed during the loop, so the
                // captured Count stays valid.
                int Count = m_aEventSinkHelpers.Count;
                for (int I = 0; I < Count; I++) {
                    IFTMiddleware2_SinkHelper tmpSinkHelper = (IFTMiddleware2_SinkHelper)m_aEventSinkHelpers[I];
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                // Both fields return to their initial state, so a later add would run Init again
                // through the weak reference.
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
