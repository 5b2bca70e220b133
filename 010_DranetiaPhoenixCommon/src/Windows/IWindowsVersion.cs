/*
 * Exposes three get-only flags for operating system version thresholds.
 */
using System.Diagnostics.CodeAnalysis;

namespace Dranetia.Phoenix.Common.Windows
{
    public interface IWindowsVersion
    {
        /// <summary>
        /// Silences a code analysis naming rule and has no runtime effect.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "vista")]
        bool IsOSVistaPlus { get; }

        bool IsOSWindows7Plus { get; }

        bool IsOSWindows8Plus { get; }
    }
}
