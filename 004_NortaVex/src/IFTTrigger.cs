namespace NortaVex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Source interface of the first trigger connection point.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("6B756CE7-CEA2-43E5-9CB8-A12A0785DF7B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IFTTrigger {
        
        /// <summary>
        /// The source calls by DISPID through IDispatch, so these numbers, not the method names,
        /// must stay as they are; lState arrives as a 32-bit int and both strings as BSTRs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void triggerOutput([In()] [MarshalAs(UnmanagedType.BStr)] string sItemID, [In()] int lState, [In()] [MarshalAs(UnmanagedType.BStr)] string sTrigger);
        
        /// <summary>
        /// DISPID 2 carries no state, only the item ID and trigger strings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void triggerEvent([In()] [MarshalAs(UnmanagedType.BStr)] string sItemID, [In()] [MarshalAs(UnmanagedType.BStr)] string sTrigger);
    }
}
