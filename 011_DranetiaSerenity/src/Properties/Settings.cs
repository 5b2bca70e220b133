using System.Configuration;

namespace Dranetia.Serenity.Properties
{
    /// <summary>
    /// Settings of the client, read from the application's configuration file.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Host name sent in the elevate header when connecting systems; empty sends none.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string ElevateHostname => (string)this[nameof(ElevateHostname)];

        /// <summary>
        /// Logs each PTZ request and its reply.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool LogPtzCalls => (bool)this[nameof(LogPtzCalls)];
    }
}
