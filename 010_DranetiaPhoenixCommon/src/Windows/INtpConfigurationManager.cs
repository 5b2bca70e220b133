namespace Dranetia.Phoenix.Common.Windows
{
    /// <summary>
    /// Reads and changes the NTP server that the machine's time daemon synchronises with.
    /// </summary>
    public interface INtpConfigurationManager
    {
        bool IsNtpServerSetTo(string desiredNtpServer);

        bool SetNtpServer(string ntpServer);

        bool IsNtpDaemonRunning();
    }
}
