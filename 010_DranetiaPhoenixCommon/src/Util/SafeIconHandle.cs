/*
 * Wraps a native icon handle so that the runtime frees it through DestroyIcon when the wrapper is
 * disposed or finalized, logging the capture, the cleanup and any Win32 error code. The base class
 * treats 0 and -1 as invalid, and the runtime does not call ReleaseHandle for invalid handles.
 */
namespace Dranetia.Phoenix.Common.Util
{
    using System;
    using System.Runtime.InteropServices;
    using Logging;
    using Microsoft.Win32.SafeHandles;
    using Windows;

    /// <summary>
    /// https://learn.microsoft.com/en-us/dotnet/api/microsoft.win32.safehandles.safehandlezerooneisinvalid?view=net-8.0
    /// https://learn.microsoft.com/en-us/dotnet/api/system.runtime.interopservices.safehandle?view=net-8.0
    /// </summary>
    public class SafeIconHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        [DllImport("User32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool DestroyIcon([In] IntPtr hIcon);

        /// <summary>
        /// Initializes a new instance of the <see cref="SafeIconHandle" /> class.
        /// </summary>
        /// <param name="hIcon">The icon handle being captured.</param>
        public SafeIconHandle(IntPtr hIcon)
            : base(true)
        {
            // The base(true) call marks the handle as owned, which is what makes ReleaseHandle run
            // for the value stored here.
            SetHandle(hIcon);

            Log.Debug($"Created handle for icon {handle}.");
        }

        /// <inheritdoc />
        protected override bool ReleaseHandle()
        {
            Log.Debug($"Cleaning up handle {handle}.");

            bool destroyed = false;

            try
            {
                destroyed = DestroyIcon(handle);
            }
            catch
            {
                Log.Warn("Oops! Couldn't destroy the icon handle.");
            }

            // The error code is read whether or not DestroyIcon succeeded, and a non-success code
            // is only logged, never thrown.
            Win32Error lastError = Win32Error.GetLastError();

            if (lastError != Win32Error.ERROR_SUCCESS)
            {
                Log.Warn($"Error {lastError}, HRESULT {lastError.ToHRESULT()}.");
            }

            Log.Debug($"Done. Did it work? {destroyed}.");

            // A false result reports the failed release to the runtime; nothing else is raised
            // here.
            return destroyed;
        }
    }
}
