namespace NortaVex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Handler type for the notifyAlarmAcknowledged callback; ComVisible false keeps it out of
    /// exported type libraries.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFTMiddleware_notifyAlarmAcknowledgedEventHandler([In()] int lEventID);
}
