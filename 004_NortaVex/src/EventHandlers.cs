/*
 * Declares delegate types whose parameter lists mirror COM notification methods, such as those on
 * IFTMiddleware and IFTMessages, so managed handlers can be attached to them. Each delegate
 * returns void and takes only input parameters, so a handler passes nothing back to the caller.
 */
namespace NortaVex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComVisible(false) hides each delegate from COM, so only managed code uses these types; the
    /// COM contract itself is declared on the interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFTMiddleware_notifyAlarmAcknowledgedEventHandler([In()] int lEventID);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFTMiddleware_notifySourceRegisteredEventHandler([In()] string sSource);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFTMiddleware2_notifyItemRegisteredEventHandler([In()] string sSystemID, [In()] string sItemID, [In()] string sConfig);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFTMiddleware2_notifyItemDeregisteredEventHandler([In()] string sSystemID, [In()] string sItemID);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFTMiddleware2_notifySystemRegisteredEventHandler([In()] string sSystemID, [In()] string sTypeID, [In()] string sConfig);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFTMiddleware2_notifySystemDeregisteredEventHandler([In()] string sSystemID);

    /// <summary>
    /// The IFTMiddleware2 and IFTTrigger2 variants put an sSystemID ahead of the arguments of their
    /// counterparts; here notifyAlarmAcknowledged gains a system ID before lEventID.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFTMiddleware2_notifyAlarmAcknowledgedEventHandler([In()] string sSystemID, [In()] int lEventID);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFTTrigger_triggerOutputEventHandler([In()] string sItemID, [In()] int lState, [In()] string sTrigger);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFTTrigger_triggerEventEventHandler([In()] string sItemID, [In()] string sTrigger);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFTTrigger2_triggerOutputEventHandler([In()] string sSystemID, [In()] string sItemID, [In()] int lState, [In()] string sTrigger);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFTTrigger2_triggerEventEventHandler([In()] string sSystemID, [In()] string sItemID, [In()] string sTrigger);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFTMessages_displayMessageEventHandler([In()] string sSystemID, [In()] string sItemID, [In()] int lMessageID, [In()] int bClearDisplay, [In()] string[] @params);
}
