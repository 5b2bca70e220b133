/*
 * Declares the IFTMiddleware COM dispinterface, through which managed code calls
 * notifySourceRegistered and notifyAlarmAcknowledged on a COM object.
 */
namespace NortaVex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Because the interface is IDispatch-only, each call is resolved by DispId through Invoke, so
    /// the values 1 and 2 must match the COM server's while member order does not matter.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A3F8870F-A916-43E2-9336-8BA980A7C405")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IFTMiddleware {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void notifySourceRegistered([In()] [MarshalAs(UnmanagedType.BStr)] string sSource);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void notifyAlarmAcknowledged([In()] int lEventID);
    }
}
