/*
 * Declares an imported COM event interface that is not implemented here. Callers reach its two
 * methods through IDispatch by dispatch ID, every text argument is marshalled as a BSTR, and every
 * argument flows in only.
 */
namespace NortaVex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Source interface of the second trigger connection point; the calls carry the system ID too.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C6BDE0BA-B4B1-495E-BE28-0D68A5C9AFFA")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IFTTrigger2 {
        
        /// <summary>
        /// Dispatch ID 1, matched by number rather than by name under IDispatch; unlike
        /// triggerEvent it also takes the integer lState.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void triggerOutput([In()] [MarshalAs(UnmanagedType.BStr)] string sSystemID, [In()] [MarshalAs(UnmanagedType.BStr)] string sItemID, [In()] int lState, [In()] [MarshalAs(UnmanagedType.BStr)] string sTrigger);
        
        /// <summary>
        /// Dispatch ID 2 takes the same three strings as triggerOutput, without a state value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void triggerEvent([In()] [MarshalAs(UnmanagedType.BStr)] string sSystemID, [In()] [MarshalAs(UnmanagedType.BStr)] string sItemID, [In()] [MarshalAs(UnmanagedType.BStr)] string sTrigger);
    }
}
