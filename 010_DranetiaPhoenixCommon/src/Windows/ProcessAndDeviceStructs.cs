/*
 * Sequential-layout structs that carry process, security and device broadcast data to and from
 * native Windows calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Dranetia.Phoenix.Common.Windows
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct SECURITY_ATTRIBUTES
    {
        /// <summary>
        /// Win32 reads this as the byte size of the struct.
        /// </summary>
        public uint nLength;
        public IntPtr lpSecurityDescriptor;
        /// <summary>
        /// A managed bool marshals as a 4-byte Win32 BOOL by default.
        /// </summary>
        public bool bInheritHandle;
    }

    /// <summary>
    /// Fields stay in declaration order, matching the native layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct PROCESS_INFORMATION
    {
        public IntPtr hProcess;

        public IntPtr hThread;

        public uint dwProcessId;

        public uint dwThreadId;
    }

	/// <summary>
	/// Device Broadcast Header
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DEV_BROADCAST_HDR
    {
        /// <summary>
        /// Pack = 1 lays these fields out with no alignment padding.
        /// </summary>
        public uint dbch_size;
        public uint dbch_devicetype;
        public uint dbch_reserved;
        public System.IntPtr dbcp_name;
    }
}
