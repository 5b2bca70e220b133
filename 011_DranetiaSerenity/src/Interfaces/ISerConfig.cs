/*
 * Declares the root of a device's configuration. It has read-only Has* flags, one async getter for
 * each typed sub-configuration, and a way to save and restore settings. The Has* flags and the
 * getters sit side by side, and nothing here requires a flag to be checked before its getter is
 * called. Most getters return a sub-interface that extends IModifiableResource.
 */
using Dranetia.Phoenix.Common.Model;
using System.IO;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfig
    {
        bool HasServerLinks { get; }

        bool HasDBBackupLinks { get; }

        bool HasBackupSettingsLink { get; }

        bool HasRestoreSettingsLink { get; }

        bool HasTwilioLinks { get; }

        bool HasExportLinks { get; }

        bool HasVxConnectionLinks { get; }

        bool HasEventLink { get; }

        bool HasThermalEtdLink { get; }

        bool HasAuthLink { get; }

        bool HasTimeLink { get; }

        bool HasResourceMetaLink { get; }

        /// <summary>
        /// A settable array of interface entries, with no length or content rule set by this
        /// contract.
        /// </summary>
        ISerConfigInterface[] Interfaces { get; set; }

        /// <summary>
        /// Takes a model from the common model namespace and reports only success as a bool. The
        /// stored result is read back through GetConfigureVxStoareAsync.
        /// </summary>
        Task<bool> SetConfigureVxStorageAsync(ConfigVxStorageModel configVxStorage);

        Task<ISerConfigVxStorage> GetConfigureVxStoareAsync();

        Task<ISerConfigTime> GetConfigTimeAsync();

        Task<ISerConfigAnalytic> GetAnalyticConfigAsync();

        Task<ISerConfigLdap> GetLdapConfigAsync();

        Task<ISerConfigServer> GetConfigServerAsync();

        Task<ISerConfigAuth> GetConfigAuthAsync();
        Task<ISerConfigSmtp> GetConfigSmtpAsync();

        Task<ISerConfigTwilio> GetConfigTwilioAsync();

        Task<ISerConfigVxConnection> GetConfigVxConnectionAsync();

        Task<ISerConfigBookmark> GetConfigBookmarkAsync();

        Task<ISerConfigExport> GetConfigExportAsync();

        Task<ISerConfigEvent> GetConfigEventAsync();

        Task<ISerDbBackups> GetDbBackupsAsync();

        Task<ISerConfigThermalEtd> GetThermalEtdConfigAsync();

        Task<ISerConfigResourceMeta> GetConfigResourceMetaAsync();

        /// <summary>
        /// Returns the settings as a Stream. RestoreSettings takes a Stream of the same kind and
        /// reports success as a bool.
        /// </summary>
        Task<Stream> GetSettingsBackupData();

        Task<bool> RestoreSettings(Stream settingsData);
    }
}
