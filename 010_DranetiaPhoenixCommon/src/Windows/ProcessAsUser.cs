/*
 * Starts a program on the interactive desktop of the console session's user, from a process that
 * can read that user's token. Launch gets the session's token, duplicates it as a primary token
 * and builds that user's environment block, then passes all three to CreateProcessAsUser. The
 * finally block frees each token and block whether the launch worked or threw, and the new process
 * keeps running after its handles are closed.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Windows
{
    /// <summary>
    /// Starts a program in the session of the user logged on at the console, with that user's
    /// token and environment. The caller must run as a service (LocalSystem) to get the token.
    /// </summary>
    public static class ProcessAsUser
    {
        private const uint MAXIMUM_ALLOWED = 0x02000000;
        /// <summary>
        /// Needed because CreateEnvironmentBlock builds a Unicode block; without this flag
        /// CreateProcessAsUser would read it as ANSI.
        /// </summary>
        private const uint CREATE_UNICODE_ENVIRONMENT = 0x00000400;
        private const uint NORMAL_PRIORITY_CLASS = 0x00000020;

        /// <summary>
        /// Matches the native STARTUPINFO layout; cb must hold its marshalled size, and only cb and
        /// lpDesktop are set, the rest staying zero or null.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct STARTUPINFO
        {
            public int cb;
            public string lpReserved;
            public string lpDesktop;
            public string lpTitle;
            public uint dwX;
            public uint dwY;
            public uint dwXSize;
            public uint dwYSize;
            public uint dwXCountChars;
            public uint dwYCountChars;
            public uint dwFillAttribute;
            public uint dwFlags;
            public short wShowWindow;
            public short cbReserved2;
            public IntPtr lpReserved2;
            public IntPtr hStdInput;
            public IntPtr hStdOutput;
            public IntPtr hStdError;
        }

        [DllImport("kernel32.dll")]
        private static extern uint WTSGetActiveConsoleSessionId();

        [DllImport("wtsapi32.dll", SetLastError = true)]
        private static extern bool WTSQueryUserToken(uint sessionId, out IntPtr token);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool DuplicateTokenEx(IntPtr existingToken, uint desiredAccess, ref SECURITY_ATTRIBUTES tokenAttributes,
            SECURITY_IMPERSONATION_LEVEL impersonationLevel, TOKEN_TYPE tokenType, out IntPtr newToken);

        [DllImport("userenv.dll", SetLastError = true)]
        private static extern bool CreateEnvironmentBlock(out IntPtr environment, IntPtr token, bool inherit);

        [DllImport("userenv.dll", SetLastError = true)]
        private static extern bool DestroyEnvironmentBlock(IntPtr environment);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool CreateProcessAsUser(IntPtr token, string applicationName, string commandLine,
            ref SECURITY_ATTRIBUTES processAttributes, ref SECURITY_ATTRIBUTES threadAttributes, bool inheritHandles,
            uint creationFlags, IntPtr environment, string currentDirectory, ref STARTUPINFO startupInfo, out PROCESS_INFORMATION processInformation);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// Starts the program on the console user's desktop. Throws Win32Exception when no user is
        /// logged on or the process cannot be created.
        /// </summary>
        public static void Launch(string processPath)
        {
            IntPtr userToken = IntPtr.Zero, primaryToken = IntPtr.Zero, environment = IntPtr.Zero;
            try
            {
                // When no user is logged on at the console, WTSQueryUserToken fails. The last
                // Win32 error must be read right after the call, before another P/Invoke
                // overwrites it.
                if (!WTSQueryUserToken(WTSGetActiveConsoleSessionId(), out userToken))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }

                var attributes = new SECURITY_ATTRIBUTES { nLength = (uint)Marshal.SizeOf(typeof(SECURITY_ATTRIBUTES)) };
                // CreateProcessAsUser needs a primary token, so the session token is duplicated as
                // one; nLength must be set for the attributes to be accepted.
                if (!DuplicateTokenEx(userToken, MAXIMUM_ALLOWED, ref attributes, SECURITY_IMPERSONATION_LEVEL.SecurityIdentification,
                        TOKEN_TYPE.TokenPrimary, out primaryToken))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }

                CreateEnvironmentBlock(out environment, primaryToken, false);
                // winsta0\default is the interactive window station and its default desktop, where
                // the user sees windows.
                var startupInfo = new STARTUPINFO { cb = Marshal.SizeOf(typeof(STARTUPINFO)), lpDesktop = @"winsta0\default" };
                var threadAttributes = attributes;
                // With applicationName null, the program is the command line's first token; the
                // quotes keep a path with spaces, such as C:\Program Files\App\app.exe, as one
                // token. threadAttributes is a copy because both attribute arguments go by ref.
                if (!CreateProcessAsUser(primaryToken, null, "\"" + processPath + "\"", ref attributes, ref threadAttributes, false,
                        NORMAL_PRIORITY_CLASS | CREATE_UNICODE_ENVIRONMENT, environment, null, ref startupInfo, out var processInformation))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }

                Log.Info("Started " + processPath + " as process " + processInformation.dwProcessId);
                // These handles are not needed here, and closing them does not stop the new
                // process.
                CloseHandle(processInformation.hThread);
                CloseHandle(processInformation.hProcess);
            }
            finally
            {
                // Values still IntPtr.Zero are skipped, so only the block and tokens actually
                // obtained are released.
                if (environment != IntPtr.Zero)
                {
                    DestroyEnvironmentBlock(environment);
                }

                if (primaryToken != IntPtr.Zero)
                {
                    CloseHandle(primaryToken);
                }

                if (userToken != IntPtr.Zero)
                {
                    CloseHandle(userToken);
                }
            }
        }
    }
}
