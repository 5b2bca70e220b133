using System;
using System.IO;

namespace Dranetia.Phoenix.Common.Constants
{
    /// <summary>
    /// Folders the programs share.
    /// </summary>
    public static class CommonDirectories
    {
        /// <summary>The program data folder of the client (%ProgramData%\Dranetia\OpsCenter).</summary>
        public static readonly string CommonAppDataFolder =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Dranetia", "OpsCenter");
    }
}
