namespace NortaVex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Outbound event input of the access-control server's API object: the integration logs
    /// events and reports item status through it. Shaped from the event server's calls. Its IID
    /// is not in the repo, so it is declared without ComImport and Guid; against the registered
    /// server both must be added with the server's IID.
    /// </summary>
    public interface IFTExternalEventInput3 {
        
        void logEvent([In()] int lEventType, [In()] int lEventID, [In()] System.DateTime dEventTime, [In()] int bHasRestoral, [In()] [MarshalAs(UnmanagedType.BStr)] string sSystemID, [In()] [MarshalAs(UnmanagedType.BStr)] string sItemID, [In()] [MarshalAs(UnmanagedType.BStr)] string sMessage, [In()] [MarshalAs(UnmanagedType.BStr)] string sDetails);
        
        void logLongCardEvent([In()] int lEventType, [In()] int lEventID, [In()] System.DateTime dEventTime, [In()] int bHasRestoral, [In()] int lCardIDSize, [In()] ref byte pCardID, [In()] int lFacilityCode, [In()] [MarshalAs(UnmanagedType.BStr)] string sSystemID, [In()] [MarshalAs(UnmanagedType.BStr)] string sItemID, [In()] [MarshalAs(UnmanagedType.BStr)] string sMessage, [In()] [MarshalAs(UnmanagedType.BStr)] string sDetails);
        
        void logLongCardEvent2([In()] int lEventType, [In()] int lEventID, [In()] System.DateTime dEventTime, [In()] int bHasRestoral, [In()] int lCardNumberFormatType, [In()] [MarshalAs(UnmanagedType.BStr)] string sCardNumber, [In()] int lFacilityCode, [In()] [MarshalAs(UnmanagedType.BStr)] string sSystemID, [In()] [MarshalAs(UnmanagedType.BStr)] string sItemID, [In()] [MarshalAs(UnmanagedType.BStr)] string sMessage, [In()] [MarshalAs(UnmanagedType.BStr)] string sDetails);
        
        void notifyRestore([In()] int lEventType, [In()] [MarshalAs(UnmanagedType.BStr)] string sSystemID, [In()] [MarshalAs(UnmanagedType.BStr)] string sItemID);
        
        void notifyStatus([In()] [MarshalAs(UnmanagedType.BStr)] string sSystemID, [In()] [MarshalAs(UnmanagedType.BStr)] string sItemID, [In()] int lState, [In()] int bTampered, [In()] int bOffline, [In()] [MarshalAs(UnmanagedType.BStr)] string sMessage);
    }
}
