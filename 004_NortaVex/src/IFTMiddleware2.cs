namespace NortaVex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Source interface of the second middleware connection point; the GUID is the one the event
    /// provider and the event server look up.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("ED5CDD41-4393-4B88-BF30-F250905D57C8")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IFTMiddleware2 {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void notifyItemRegistered([In()] [MarshalAs(UnmanagedType.BStr)] string sSystemID, [In()] [MarshalAs(UnmanagedType.BStr)] string sItemID, [In()] [MarshalAs(UnmanagedType.BStr)] string sConfig);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void notifyItemDeregistered([In()] [MarshalAs(UnmanagedType.BStr)] string sSystemID, [In()] [MarshalAs(UnmanagedType.BStr)] string sItemID);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void notifySystemRegistered([In()] [MarshalAs(UnmanagedType.BStr)] string sSystemID, [In()] [MarshalAs(UnmanagedType.BStr)] string sTypeID, [In()] [MarshalAs(UnmanagedType.BStr)] string sConfig);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void notifySystemDeregistered([In()] [MarshalAs(UnmanagedType.BStr)] string sSystemID);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void notifyAlarmAcknowledged([In()] [MarshalAs(UnmanagedType.BStr)] string sSystemID, [In()] int lEventID);
    }
}
