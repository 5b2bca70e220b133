/*
 * Native window sizing structs, plus monitor DPI and device capability enums.
 */
using System.Runtime.InteropServices;

namespace Dranetia.Phoenix.Common.Windows
{
	#region Structs

	/// <summary>
	/// Without StructLayout, a C# struct still gets sequential layout by default.
	/// </summary>
	public struct MINMAXINFO
	{
		public POINT ptReserved;
		public POINT ptMaxSize;
		public POINT ptMaxPosition;
		public POINT ptMinTrackSize;
		public POINT ptMaxTrackSize;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct SIZE
	{
		public int cx;
		public int cy;
	}

    public enum MonitorDpiType
    {
        MDT_EFFECTIVE_DPI = 0,
        MDT_ANGULAR_DPI = 1,
        MDT_RAW_DPI = 2
    }

    /// <summary>
    /// Only two members, each with an explicit, non-consecutive value.
    /// </summary>
    public enum DeviceCaps
    {
        VERTRES = 10,

        DESKTOPVERTRES = 117
    }
    #endregion
}
