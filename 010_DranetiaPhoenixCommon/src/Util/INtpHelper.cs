using System;

namespace Dranetia.Phoenix.Common.Util
{
    /// <summary>
    /// Reads time from an NTP server; GetNtpTime returns null when no time could be read, so
    /// callers must handle the null case.
    /// </summary>
    public interface INtpHelper
    {
        /// <summary>
        /// Gets the current UTC time from the ntp server
        /// </summary>
        /// <returns></returns>
        DateTime? GetNtpTime(string ntpServer);

        /// <summary>
        /// The the name of the configured ntp server in the computer's windows time sync settings
        /// </summary>
        /// <returns></returns>
        string GetWindowsNtpServer();
    }
}
