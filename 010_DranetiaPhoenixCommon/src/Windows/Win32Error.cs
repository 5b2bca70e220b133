using System;
using System.Runtime.InteropServices;

namespace Dranetia.Phoenix.Common.Windows
{
    /// <summary>
    /// A Win32 error code, as left by the last P/Invoke call made with SetLastError.
    /// </summary>
    public struct Win32Error : IEquatable<Win32Error>
    {
        public static readonly Win32Error ERROR_SUCCESS = new Win32Error(0);

        public Win32Error(int code)
        {
            Code = code;
        }

        public int Code { get; }

        public static Win32Error GetLastError() => new Win32Error(Marshal.GetLastWin32Error());

        /// <summary>The HRESULT that wraps this error (FACILITY_WIN32), as HRESULT_FROM_WIN32 gives it.</summary>
        public int ToHRESULT() => Code <= 0 ? Code : unchecked((int)(((uint)Code & 0x0000FFFF) | 0x80070000));

        public bool Equals(Win32Error other) => Code == other.Code;

        public override bool Equals(object obj) => obj is Win32Error other && Equals(other);

        public override int GetHashCode() => Code;

        public override string ToString() => Code.ToString();

        public static bool operator ==(Win32Error left, Win32Error right) => left.Equals(right);

        public static bool operator !=(Win32Error left, Win32Error right) => !left.Equals(right);
    }
}
