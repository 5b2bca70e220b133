using Functional.Option;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Utils;
using PhoenixCommon = Dranetia.Phoenix.Common;
using VideoStreamSourceType = Dranetia.Serenity.Interfaces.VideoStreamSourceType;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Config entry point; each getter follows one relation link from this resource and loads the
    /// matching config resource.
    /// </summary>
    internal class SerConfig : SerResourceBase, ISerConfig
    {
        /// <summary>
        /// Constructor for a new instance of Config
        /// </summary>
        public SerConfig()
        {
            Type = "Config";
        }

        [Newtonsoft.Json.JsonProperty(PropertyName = "interface")]
        public ISerConfigInterface[] Interfaces { get; set; }

        /// <summary>
        /// Property that indicates that links exist to server
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool HasServerLinks => GetLink("/dranetia/rel/server").HasValue;

        /// <summary>
        /// Property that indicates that links exist to db backups
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool HasDBBackupLinks => GetLink("/dranetia/rel/dbbackups").HasValue;

        /// <summary>
        /// Property that indicates that a link to the backup settings resource is available
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool HasBackupSettingsLink => GetLink("/dranetia/rel/backup").HasValue;

        /// <summary>
        /// Property that identifies if a restore resource is available to use
        /// </summary>
        public bool HasRestoreSettingsLink => GetLink("/dranetia/rel/restore").HasValue;

        /// <summary>
        /// Property that indicates that links exist to twilio config
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool HasTwilioLinks => GetLink("/dranetia/rel/twilio").HasValue;

        /// <summary>
        /// Property that indicates that links exist to vxconnection config
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool HasVxConnectionLinks => GetLink("/dranetia/rel/connection").HasValue;

        /// <summary>
        /// Property that indicates that links exist to Config.Export
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool HasExportLinks => GetLink("/dranetia/rel/export").HasValue;

        /// <summary>
        /// Property that indicates that links exist to Config.Event
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool HasEventLink => GetLink("/dranetia/rel/event").HasValue;

        /// <summary>
        /// Property that indicates that links exist to Config.ThermalEtd
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool HasThermalEtdLink => GetLink("/dranetia/rel/thermal_etd").HasValue;

        /// <summary>
        /// Property that indicates that links exist to Config.Auth
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool HasAuthLink => GetLink("/dranetia/rel/auth").HasValue;

        /// <summary>
        /// Property that indicates that links exist to Config.Time
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool HasTimeLink => GetLink("/dranetia/rel/time").HasValue;

        /// <summary>
        /// Property that indicates that links exist to Config.ResourceMeta
        /// </summary>
        public bool HasResourceMetaLink => GetLink("/dranetia/rel/resource_meta").HasValue;

        /// <summary>
        /// Will set Configure VxStorage type of SerConfig.
        /// </summary>
        /// <param name="configVxStorage"></param>       
        /// <returns></returns>
        public async Task<bool> SetConfigureVxStorageAsync(ConfigVxStorageModel configVxStorage)
        {
            // The vxs link is required here, unlike the optional links the getters use;
            // ValueOrDefault turns a missing result into false.
            return (await ActOnRequiredLinkAsync("/dranetia/rel/vxs", async link =>
            {
                try
                {
                    // Loads the current storage settings first, so fields this method does not
                    // assign are saved back unchanged.
                    var configVxStorageData = await Client.GetSerenityResourceAsync<SerConfigVxStorage>(link, transport: ResponseType.JSON);
                    configVxStorageData.GapFiller = configVxStorage.IsGapFillerEnabled;
                    configVxStorageData.GapFillerAttempts = configVxStorage.GapFillerAttempts;
                    configVxStorageData.GapFillerDownloads = configVxStorage.GapFillerDownloads;
                    configVxStorageData.GapFillerInterval = configVxStorage.GapFillerInterval;
                    configVxStorageData.MaxOutboundBitrate = configVxStorage.MaxOutboundBitrate;
                    // Retention comes in days and is sent in hours: 30 days becomes 720, and 1.5
                    // days becomes 36.
                    configVxStorageData.RetentionLimit = Convert.ToInt32(TimeSpan.FromDays(configVxStorage.RetentionLimit).TotalHours);
                    // A null pruning threshold stays null; otherwise it is turned from days to
                    // hours like the retention limit.
                    configVxStorageData.PruningThreshold = configVxStorage.PruningThreshold == null ? null : (int?)Convert.ToInt32(TimeSpan.FromDays(configVxStorage.PruningThreshold.GetValueOrDefault()).TotalHours);

                    // Two stream sources are only sent when the server says it supports the second
                    // one.
                    if (configVxStorageData.IsVideoStreamSource2Supported)
                    {
                        configVxStorageData.VideoStreamSource = GetVideoStreamSourceType(configVxStorage.VideoStreamSource);
                        // A second source of Null is sent as null, not through the mapper, which
                        // would turn it into PRIMARY.
                        configVxStorageData.VideoStreamSource2 = configVxStorage.VideoStreamSource2 != PhoenixCommon.Model.VideoStreamSourceType.Null ? 
                                                                 (VideoStreamSourceType?)GetVideoStreamSourceType(configVxStorage.VideoStreamSource2) 
                                                                 : null;
                    }
                    else
                    {
                        // Without second-source support, a request that sets a second source falls
                        // back to PRIMARY for the only source.
                        configVxStorageData.VideoStreamSource = configVxStorage.VideoStreamSource2 == PhoenixCommon.Model.VideoStreamSourceType.Null ? GetVideoStreamSourceType(configVxStorage.VideoStreamSource) : VideoStreamSourceType.PRIMARY;
                        configVxStorageData.VideoStreamSource2 = null;
                    }

                    // Serenity needs this value in lower case; the ToLower must stay even if the
                    // source type changes.
                    configVxStorageData.XCast = Convert.ToString(configVxStorage.XCast).ToLower();// A bug in Serenity needs this value to be all lower case.


                    // Success is the save result; any exception above is logged and turned into
                    // false.
                    return (await configVxStorageData.SaveAsync()).IsSuccess;
                }
                catch (Exception ex)
                {
                    Log.Error("Reason:ConfigVxStorage details of Device doesn't exist in the Vx System " + ex.Message);
                    return false;
                }

            })).ValueOrDefault;
        }


        /// <summary>
        /// Will get Config.Bookmark from the links obtained from the Config resource.
        /// </summary>
        /// <returns></returns>
        public async Task<ISerConfigBookmark> GetConfigBookmarkAsync()
        {
            // The bookmark link is optional; a missing link or a failed fetch both come back as
            // null.
            return (await ActOnOptionalLinkAsync("/dranetia/rel/bookmark", async link =>
            {
                try
                {
                    return await Client.GetSerenityResourceAsync<SerConfigBookmark>(link, transport: ResponseType.JSON);
                }
                catch (Exception ex)
                {
                    Log.Error("Failed to get Config.Bookmark " + ex.Message, ex);
                    return null;
                }
            })).ValueOrDefault;
        }        

        /// <summary>
        /// Return config.dbBackups
        /// </summary>
        /// <returns></returns>
        public async Task<ISerDbBackups> GetDbBackupsAsync()
        {
            // Loads the backup list and then hands each entry this config's client.
            return (await ActOnOptionalLinkAsync("/dranetia/rel/dbbackups", async link =>
            {
                try
                {
                    var dbBackups = await Client.GetSerenityResourceAsync<SerDbBackups>(link, transport: ResponseType.JSON);
                    // Each entry is cast to SerDbBackup, so an entry of another ISerDbBackup type
                    // would throw here and the method returns null.
                    foreach (SerDbBackup backup in dbBackups.Backups)
                    {
                        // Entries need the client to make their own later requests.
                        backup.Client = Client;
                    }
                    return dbBackups;
                }
                catch (Exception ex)
                {
                    Log.DebugException("Unable to retrieve db backups configuration from server.", ex);
                    return null;
                }
            })).ValueOrDefault;
        }

        /// <summary>
        /// Will get Configure VxStorage, will throw exception when not able to get links.        
        /// </summary>       
        /// <returns></returns>
        public async Task<ISerConfigVxStorage> GetConfigureVxStoareAsync()
        {
            // The link is required, but a failed fetch is logged and gives null, not an exception.
            return (await ActOnRequiredLinkAsync("/dranetia/rel/vxs", async link =>
            {
                try
                {
                    return await Client.GetSerenityResourceAsync<SerConfigVxStorage>(link, transport: ResponseType.JSON);
                }
                catch (Exception ex)
                {
                    Log.Error("Reason:ConfigVxStorage details of Device doesn't exist in the Vx System " + ex.Message);
                    return null;
                }

            }))
            .ValueOrDefault;
        }

        /// <summary>
        /// Description : This method gets data in the form of Config.Analytic from the links obtained from the Config resource.
        /// </summary>
        /// <returns>Interface of the model corrsponding to the config.analytic</returns>
        public async Task<ISerConfigAnalytic> GetAnalyticConfigAsync()
        {
            // Like the other optional getters, a missing link or a thrown fetch both give null,
            // logged at debug level.
            return (await ActOnOptionalLinkAsync("/dranetia/rel/analytic", async link =>
            {
                ISerConfigAnalytic analyticConfig = null;
                try
                {
                    analyticConfig = await Client.GetSerenityResourceAsync<SerConfigAnalytic>(link,
                                                transport: ResponseType.JSON);
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to retrieve SerConfigAnalytic.", ex);
                }
                return analyticConfig;
            }))
           .ValueOrDefault;
        }

        /// <summary>
        /// Description : This method gets data in the form of Config.Ldap from the links obtained from the Config resource.
        /// </summary>
        /// <returns>Interface of the model corrsponding to the config.Ldap</returns>
        public async Task<ISerConfigLdap> GetLdapConfigAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/ldap", async link =>
            {
                ISerConfigLdap ldapConfig = null;
                try
                {
                    ldapConfig = await Client.GetSerenityResourceAsync<SerConfigLdap>(link,
                                                transport: ResponseType.JSON);
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to retrieve SerConfigLdap.", ex);
                }
                return ldapConfig;
            }))
           .ValueOrDefault;
        }

        /// <summary>
        /// Description : This method gets data in the form of Config.Time from the links obtained from the Config resource.
        /// </summary>
        /// <returns>Interface of the model corrsponding to the config.Time</returns>
        public async Task<ISerConfigTime> GetConfigTimeAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/time", async link =>
            {
                ISerConfigTime configTime = null;
                try
                {
                    configTime = await Client.GetSerenityResourceAsync<SerConfigTime>(link,
                                                transport: ResponseType.JSON);
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to retrieve SerConfigTime.", ex);
                }
                return configTime;
            }))
           .ValueOrDefault;
        }

        /// <summary>
        /// Description : This method gets data in the form of Config.Server from the links obtained from the Config resource.
        /// </summary>
        /// <returns>Interface of the model corrsponding to the config.Server</returns>
        public async Task<ISerConfigServer> GetConfigServerAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/server", async link =>
            {
                ISerConfigServer configServer = null;
                try
                {
                    configServer = await Client.GetSerenityResourceAsync<SerConfigServer>(link, transport: ResponseType.JSON);
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to retrieve config.server.", ex);
                }
                return configServer;
            }))
           .ValueOrDefault;
        }
        /// <summary>
        /// Description : This method gets data in the form of Config.Auth from the links obtained from the Config resource.
        /// </summary>
        /// <returns>Interface of the model corrsponding to the config.Auth</returns>
        public async Task<ISerConfigAuth> GetConfigAuthAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/auth", async link =>
            {
                ISerConfigAuth configAuth = null;
                try
                {
                    configAuth = await Client.GetSerenityResourceAsync<SerConfigAuth>(link, transport: ResponseType.JSON);
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to retrieve config.auth.", ex);
                }
                return configAuth;
            }))
           .ValueOrDefault;
        }
        /// <summary>
        /// Description : This method gets data in the form of Config.Smtp from the links obtained from the Config resource.
        /// </summary>
        /// <returns>Interface of the model corrsponding to the config.Smtp</returns>
        public async Task<ISerConfigSmtp> GetConfigSmtpAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/smtp", async link =>
            {
                ISerConfigSmtp configSmtp = null;
                try
                {
                    configSmtp = await Client.GetSerenityResourceAsync<SerConfigSmtp>(link, transport: ResponseType.JSON);
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to retrieve config.smtp.", ex);
                }
                return configSmtp;
            }))
           .ValueOrDefault;
        }
        /// <summary>
        /// Description : This method gets data in the form of Config.Twilio from the links obtained from the Config resource.
        /// </summary>
        /// <returns>Interface of the model corrsponding to the Config.Twilio</returns>
        public async Task<ISerConfigTwilio> GetConfigTwilioAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/twilio", async link =>
            {
               ISerConfigTwilio configTwilio = null;
                try
                {
                    configTwilio = await Client.GetSerenityResourceAsync<SerConfigTwilio>(link, transport: ResponseType.JSON);
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to retrieve Config.Twilio.", ex);
                }
                return configTwilio;
            })).ValueOrDefault;
        }

        /// <summary>
        /// Description : This method gets data in the form of Config.VxConnection from the links obtained from the Config resource.
        /// </summary>
        /// <returns>Interface of the model corrsponding to the config.VxConnecion</returns>
        public async Task<ISerConfigVxConnection> GetConfigVxConnectionAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/connection", async link =>
            {
                ISerConfigVxConnection config = null;
                try
                {
                    config = await Client.GetSerenityResourceAsync<SerConfigVxConnection>(link, transport: ResponseType.JSON);
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to retrieve Config.VxConnection", ex);
                }
                return config;
            })).ValueOrDefault;
        }

        /// <summary>
        /// Description : This method gets data in the form of Config.Export from the links obtained from the Config resource.
        /// </summary>
        /// <returns>Interface of the model corrsponding to the config.Export</returns>
        public async Task<ISerConfigExport> GetConfigExportAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/export", async link =>
            {
                ISerConfigExport configExport = null;
                try
                {
                    configExport = await Client.GetSerenityResourceAsync<SerConfigExport>(
                        link,
                        transport: ResponseType.JSON);
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to retrive Config.export", ex);
                }
                return configExport;
            })).ValueOrDefault;
        }

        /// <summary>
        /// Description : This method gets data in the form of Config.Event from the links obtained from the Config resource.
        /// </summary>
        /// <returns>Interface of the model corrsponding to the config.Event</returns>
        public async Task<ISerConfigEvent> GetConfigEventAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/event", async link =>
            {
                ISerConfigEvent configExport = null;
                try
                {
                    configExport = await Client.GetSerenityResourceAsync<SerConfigEvent>(
                        link,
                        transport: ResponseType.JSON);
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to retrive Config.Event", ex);
                }
                return configExport;
            })).ValueOrDefault;
        }

        /// <summary>
        /// Method to get the Thermal ETD data
        /// </summary>
        /// <returns><see cref="ISerConfigThermalEtd"/></returns>
        public async Task<ISerConfigThermalEtd> GetThermalEtdConfigAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/thermal_etd", async link =>
            {
                ISerConfigThermalEtd serConfigThermalEtd = null;
                try
                {
                    serConfigThermalEtd = await Client.GetSerenityResourceAsync<SerConfigThermalEtd>(link,
                                                transport: ResponseType.JSON);
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to retrieve SerConfigThermalEtd.", ex);
                }
                return serConfigThermalEtd;
            }))
           .ValueOrDefault;
        }

        /// <summary>
        /// Description : This method gets data in the form of Config.ResourceMeta from the links obtained from the Config resource.
        /// </summary>
        /// <returns>Interface of the model corrsponding to the config.ResourceMeta</returns>
        public async Task<ISerConfigResourceMeta> GetConfigResourceMetaAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/resource_meta", async link =>
            {
                ISerConfigResourceMeta configResourceMeta = null;
                try
                {
                    configResourceMeta = await Client.GetSerenityResourceAsync<SerConfigResourceMeta>(
                        link,
                        transport: ResponseType.JSON);
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to retrive Config.ResourceMeta", ex);
                }
                return configResourceMeta;
            }))
           .ValueOrDefault;
        }

        /// <summary>
        /// Method to get the outcome of a call to the backup resource
        /// </summary>
        /// <returns>Stream with the backup data, or null on failure</returns>
        public async Task<Stream> GetSettingsBackupData()
        {
            // The backup is downloaded into memory; on failure null comes back, never a partly
            // written stream.
            return (await ActOnOptionalLinkAsync("/dranetia/rel/backup", async link =>
            {
                // The stream is not rewound here, so callers may need to reset Position before
                // reading it.
                Stream dataStrm = new MemoryStream();
                try
                {
                    await Client.DownloadSerenityResourceAsync(link, outStrm: dataStrm);

               }
               catch (Exception ex)
               {
                   Log.DebugException("Failed to retrieve Config.ResourceMeta", ex);
                   dataStrm = null;
               }
                return dataStrm;
            }))
           .ValueOrDefault;
        }

        /// <summary>
        /// Method to restore backed up settings
        /// </summary>
        /// <param name="settingsData"></param>
        /// <returns></returns>
        public async Task<bool> RestoreSettings(Stream settingsData)
        {
            // Sends the backup stream as the raw body; only a success status code counts as
            // restored.
            return (await ActOnOptionalLinkAsync("/dranetia/rel/restore", async link =>
            {
                var success = false;
                // The caller's stream is wrapped and read from its current position, so it must
                // sit at the start of the data.
                var content = new StreamContent(settingsData);
                content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                try
                {
                    var resp = await Client.PostSerenityDataAsync(link, dataStrm: content);
                    success = resp.IsSuccessStatusCode;

                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to retrive Config.ResourceMeta", ex);
                }
                return success;
            }))
           .ValueOrDefault;
        }

        /// <summary>
        /// Maps the common model's stream source to the Serenity enum; Null and any unlisted value
        /// become PRIMARY.
        /// </summary>
        private VideoStreamSourceType GetVideoStreamSourceType(PhoenixCommon.Model.VideoStreamSourceType videoStreamSourceType)
        {
            switch (videoStreamSourceType)
            {
                case PhoenixCommon.Model.VideoStreamSourceType.Primary:
                    return VideoStreamSourceType.PRIMARY;
                case PhoenixCommon.Model.VideoStreamSourceType.PrimarySecondary:
                    return VideoStreamSourceType.PRIMARY_SECONDARY;
                case PhoenixCommon.Model.VideoStreamSourceType.Secondary:
                    return VideoStreamSourceType.SECONDARY;
                case PhoenixCommon.Model.VideoStreamSourceType.Tertiary:
                    return VideoStreamSourceType.TERTIARY;
                default:
                    return VideoStreamSourceType.PRIMARY;
            }
        }

        /// <summary>
        /// Relation keys under which the config resource lists its links.
        /// </summary>
        internal static class LinkKeys
        {           
            public const string CONFIG_DBBACKUPS = "/dranetia/rel/dbbackups";
            public const string CONFIG_BACKUP_SETTINGS = "/dranetia/rel/backup";
            public const string CONFIG_RESTORE_SETTINGS = "/dranetia/rel/restore";
            public const string CONFIG_DHCP = "/dranetia/rel/dhcp";
            public const string CONFIG_LDAP = "/dranetia/rel/ldap";
            public const string CONFIG_VXNODE = "/dranetia/rel/node";
            public const string CONFIG_SNMP = "/dranetia/rel/snmp";
            public const string CONFIG_SSH = "/dranetia/rel/ssh";
            public const string CONFIG_TIME = "/dranetia/rel/time";
            public const string CONFIG_VXS = "/dranetia/rel/vxs";
            public const string CONFIG_SERVER = "/dranetia/rel/server";
            public const string CONFIG_SMTP = "/dranetia/rel/smtp";
            public const string CONFIG_TWILIO = "/dranetia/rel/twilio";
            public const string CONFIG_ANALYTIC = "/dranetia/rel/analytic";
            public const string CONFIG_AUTH = "/dranetia/rel/auth";
            public const string CONFIG_BOOKMARK = "/dranetia/rel/bookmark";
            public const string CONFIG_EXPORT = "/dranetia/rel/export";
            public const string CONFIG_EVENT = "/dranetia/rel/event";
            public const string CONFIG_CONNECTION = "/dranetia/rel/connection";
            public const string CONFIG_THERMAL_ETD = "/dranetia/rel/thermal_etd";
            public const string CONFIG_RESOURCE_META = "/dranetia/rel/resource_meta";

        }
    }
}
