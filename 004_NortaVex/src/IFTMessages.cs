/*
 * Declares the IFTMessages COM interface so managed code can call displayMessage on a COM object
 * that implements it.
 */
namespace NortaVex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// InterfaceIsIUnknown binds calls through the vtable, not IDispatch, so the Guid and the slot
    /// of displayMessage must match the native interface exactly.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3BEF7E5B-AF2B-4D06-982E-3190DC758432")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IFTMessages {
        /// <summary>
        /// Strings are marshalled as BSTRs and params as a SafeArray of BSTRs; bClearDisplay is an
        /// int, not a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void displayMessage([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sSystemID, [In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sItemID, [In()] int lMessageID, [In()] int bClearDisplay, [In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] string[] @params);
    }
}
