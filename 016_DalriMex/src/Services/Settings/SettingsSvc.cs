/*
 * WCF service that keeps the application's settings in one XML file under the common application
 * data folder. No settings are cached: every getter reads and deserializes the whole file again.
 * Every setter reads the file, changes one member, writes the whole model back and then raises the
 * static ConfigChanged event. Secret values are stored with Windows DPAPI using Encrypt and
 * decrypted by the Get methods that return them. Defaults handed out for an unreadable file are
 * tagged, so WriteConfig refuses to save them over the damaged file.
 */
using NLog;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

using DalriMex.Extensions;
using DalriMex.Models;
using DalriMex.Services.Settings.Models;
using DalriMex.Services.VxApi.Types;

using VxSdkNet;


namespace DalriMex.Services.Settings
{
    /// <summary>
    /// InstanceContextMode.Single makes WCF route every client's calls to one service object, so
    /// all sessions share this object's state.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class SettingsSvc : ISettingsSvc, ICallback
    {
        public ServiceHost Host;

        public delegate void ConfigChangedHandler();

        /// <summary>
        /// Static, so handlers get no sender. It is raised after the write attempt even when
        /// WriteConfig returned false, so a handler that re-reads through the getters can still see
        /// the old file contents.
        /// </summary>
        public static event ConfigChangedHandler ConfigChanged;

        /// <summary>
        /// volatile makes sure the reference written inside the lock is seen by threads that read
        /// it in the unlocked first check of Instance.
        /// </summary>
        private static volatile SettingsSvc _instance;

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Callback channels of the clients that called SubscribeClient. It is shared by all
        /// callers because the field is static.
        /// </summary>
        private static readonly List<ICallback> CallbackChannels = new List<ICallback>();

        /// <summary>
        /// Guards only the creation of the singleton in Instance.
        /// </summary>
        private static readonly object SyncRoot = new object();

        /// <summary>
        /// Defaults handed out because config.xml could not be read; WriteConfig refuses these.
        /// </summary>
        private static readonly ConditionalWeakTable<PelrarixSettingsModel, object> FallbackConfigs = new ConditionalWeakTable<PelrarixSettingsModel, object>();

        /// <summary>
        /// Extra entropy for DPAPI. Protect and Unprotect must be given the same bytes, so changing
        /// this value makes every secret already stored undecryptable; Decrypt then returns null
        /// for it.
        /// </summary>
        private static readonly byte[] Entropy = Encoding.Unicode.GetBytes("{ENTROPY-PLACEHOLDER}");


        /// <summary>
        /// A private constructor, so the only way to get an object in code is through Instance.
        /// </summary>
        private SettingsSvc()
        {
        }

        /// <summary>
        /// Double-checked locking. The outer test skips the lock once the object exists. The inner
        /// test stops two threads that both saw null from each creating an object.
        /// </summary>
        public static SettingsSvc Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (SyncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new SettingsSvc();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Turns text into storable ciphertext in three steps: UTF-16 bytes, then DPAPI with
        /// Entropy under CurrentUser scope, then Base64. Invalid input or any failure gives an
        /// empty string, not null, and that empty string is what the setters store.
        /// </summary>
        public string Encrypt(string input)
        {
            var result = string.Empty;
            if (!input.IsValid())
                return result;

            try
            {
                var bytes = Encoding.Unicode.GetBytes(input);
                // CurrentUser scope ties the ciphertext to the Windows account running the
                // service. If a different account runs it later, Unprotect fails for the old
                // values.
                var cipherBytes = ProtectedData.Protect(bytes, Entropy, DataProtectionScope.CurrentUser);
                result = Convert.ToBase64String(cipherBytes);
            }
            catch (Exception ex)
            {
                return result;
            }

            return result;
        }

        /// <summary>
        /// The reverse of Encrypt: Base64 to bytes, DPAPI Unprotect with the same Entropy, then
        /// UTF-16 to text. Here invalid input and failures both give null. Bad Base64 throws
        /// FormatException, and a wrong account or entropy throws CryptographicException; both are
        /// caught and give null.
        /// </summary>
        public string Decrypt(string input)
        {
            string result = null;
            if (!input.IsValid())
                return null;

            try
            {
                var cipherBytes = Convert.FromBase64String(input);
                var bytes = ProtectedData.Unprotect(cipherBytes, Entropy, DataProtectionScope.CurrentUser);
                result = Encoding.Unicode.GetString(bytes);
            }
            catch (Exception ex)
            {
                return result;
            }

            return result;
        }

        public void StreamStatusCallback(int code, string endpoint, DateTime? expireTime)
        {

        }

        /// <summary>
        /// Loads config.xml from ProgramData. When the file is missing or unreadable it returns
        /// fresh defaults, so callers never see the error. Defaults returned for an unreadable file
        /// are never written back over it.
        /// </summary>
        private PelrarixSettingsModel ReadConfig()
        {
            // Stays null when no reader is created. In that case the cast at the end returns null
            // rather than a model.
            object deserialized = null;

            try
            {
                var fileInfo = new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Dranetia", "SyreVik", "config.xml"));
                // A missing file gives defaults that are not tagged as fallbacks. The first setter
                // call therefore creates the file, unlike the unreadable-file case.
                if (!fileInfo.Exists)
                    return new PelrarixSettingsModel();

                var doc = XDocument.Load(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Dranetia", "SyreVik", "config.xml"));
                // Removes every element whose combined text is empty, so XmlSerializer never sees
                // it and that member keeps its initial value in the model. For example, an empty
                // ClientPort element would otherwise fail to parse as an int; removed, it leaves
                // ClientPort at the model's default. A parent whose children hold text has a
                // non-empty Value, so it stays.
                doc.Descendants().Where(e => string.IsNullOrEmpty(e.Value)).Remove();
                var xmlSerializer = new XmlSerializer(typeof(PelrarixSettingsModel));

                using (var reader = doc.Root?.CreateReader())
                {
                    if (reader != null)
                    {
                        deserialized = xmlSerializer.Deserialize(reader);
                        reader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure lands here: access denied, malformed XML or a deserialization error.
                // The fresh defaults are tagged in FallbackConfigs, which keys by object identity.
                // Only this exact object is refused by WriteConfig, not another model with equal
                // contents.
                Log.Error(ex, "ReadConfig Exception");
                var fallback = new PelrarixSettingsModel();
                FallbackConfigs.Add(fallback, new object());
                return fallback;
            }

            return (PelrarixSettingsModel)deserialized;
        }

        /// <summary>
        /// Overwrites config.xml whole with the given model and creates the folder if it is
        /// missing. Returns false and logs on any failure.
        /// </summary>
        private bool WriteConfig(PelrarixSettingsModel settings)
        {
            try
            {
                object marker;
                // The null test matters because ConditionalWeakTable.TryGetValue throws on a null
                // key.
                if (settings != null && FallbackConfigs.TryGetValue(settings, out marker))
                {
                    Log.Error("WriteConfig skipped: settings were not read from config.xml");
                    return false;
                }
                var file = new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Dranetia", "SyreVik", "config.xml"));
                // When Directory is null, the comparison null == false is false, so no folder is
                // created.
                if (file.Directory?.Exists == false)
                    file.Directory.Create();

                // Building the writer creates or truncates the file straight away, before anything
                // is serialized.
                var tw = new XmlTextWriter(file.FullName, Encoding.UTF8);
                using (tw)
                {
                    tw.Formatting = Formatting.Indented;
                    var serializer = new XmlSerializer(typeof(PelrarixSettingsModel));
                    serializer.Serialize(tw, settings);
                    tw.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "WriteConfig Exception");
                return false;
            }
        }

        /// <summary>
        /// ReadConfig already turns file and parse errors into default models. This null is reached
        /// only if an exception escapes ReadConfig.
        /// </summary>
        public PelrarixSettingsModel GetConfig()
        {
            try
            {
                return ReadConfig();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// The bool comes from WriteConfig. It is false, and the file is left alone, when newConfig
        /// is the fallback model that GetConfig returned for an unreadable file, or when the write
        /// fails.
        /// </summary>
        public bool SaveConfig(PelrarixSettingsModel newConfig)
        {
            return WriteConfig(newConfig);
        }

        /// <summary>
        /// Like every getter below, this reads and parses the file on each call. It returns the
        /// model's default when the file is missing or unreadable, so edits made to the file
        /// outside the service show up on the next call.
        /// </summary>
        public bool GetIsAuthorizedEventEnabled()
        {
            return ReadConfig().IsAuthorizedEventEnabled;
        }

        public bool GetIsNotAuthorizedEventEnabled()
        {
            return ReadConfig().IsNotAuthorizedEventEnabled;
        }

        public bool GetIsBlacklistAlarmEventEnabled()
        {
            return ReadConfig().IsBlacklistAlarmEventEnabled;
        }

        public bool GetIsKamikazeAlarmEventEnabled()
        {
            return ReadConfig().IsKamikazeAlarmEventEnabled;
        }

        public bool GetIsSpeedAlarmEventEnabled()
        {
            return ReadConfig().IsSpeedAlarmEventEnabled;
        }

        public bool GetIsProwlingAlarmEventEnabled()
        {
            return ReadConfig().IsProwlingAlarmEventEnabled;
        }

        public bool GetIsTimeInZoneAlarmEventEnabled()
        {
            return ReadConfig().IsTimeInZoneAlarmEventEnabled;
        }

        public bool GetIsAdrAlarmEventEnabled()
        {
            return ReadConfig().IsAdrAlarmEventEnabled;
        }

        public bool GetIsCapacityAlarmEventEnabled()
        {
            return ReadConfig().IsCapacityAlarmEventEnabled;
        }

        public bool GetIsPlateDetectedEventEnabled()
        {
            return ReadConfig().IsPlateDetectedEventEnabled;
        }

        public bool GetIsConnectionEventsEnabled()
        {
            return ReadConfig().IsConnectionEventsEnabled;
        }


        /// <summary>
        /// All the setters share this read–change–write–notify pattern. The WriteConfig result is
        /// discarded. If the file could not be read, the tagged fallback is refused and the change
        /// is dropped, yet ConfigChanged still fires. Two calls running at the same time each write
        /// their own copy, so the second write wins.
        /// </summary>
        public void SetIsAuthorizedEventEnabled(bool isEnabled)
        {
            var settings = ReadConfig();
            settings.IsAuthorizedEventEnabled = isEnabled;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetIsNotAuthorizedEventEnabled(bool isEnabled)
        {
            var settings = ReadConfig();
            settings.IsNotAuthorizedEventEnabled = isEnabled;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetIsBlacklistAlarmEventEnabled(bool isEnabled)
        {
            var settings = ReadConfig();
            settings.IsBlacklistAlarmEventEnabled = isEnabled;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetIsKamikazeAlarmEventEnabled(bool isEnabled)
        {
            var settings = ReadConfig();
            settings.IsKamikazeAlarmEventEnabled = isEnabled;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetIsSpeedAlarmEventEnabled(bool isEnabled)
        {
            var settings = ReadConfig();
            settings.IsSpeedAlarmEventEnabled = isEnabled;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetIsProwlingAlarmEventEnabled(bool isEnabled)
        {
            var settings = ReadConfig();
            settings.IsProwlingAlarmEventEnabled = isEnabled;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetIsTimeInZoneAlarmEventEnabled(bool isEnabled)
        {
            var settings = ReadConfig();
            settings.IsTimeInZoneAlarmEventEnabled = isEnabled;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetIsAdrAlarmEventEnabled(bool isEnabled)
        {
            var settings = ReadConfig();
            settings.IsAdrAlarmEventEnabled = isEnabled;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetIsCapacityAlarmEventEnabled(bool isEnabled)
        {
            var settings = ReadConfig();
            settings.IsCapacityAlarmEventEnabled = isEnabled;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetIsPlateDetectedEventEnabled(bool isEnabled)
        {
            var settings = ReadConfig();
            settings.IsPlateDetectedEventEnabled = isEnabled;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetIsConnectionEventsEnabled(bool isEnabled)
        {
            var settings = ReadConfig();
            settings.IsConnectionEventsEnabled = isEnabled;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public CameraMapModelCollection GetCameraMaps()
        {
            return ReadConfig().CameraMaps;
        }

        /// <summary>
        /// Replaces the whole collection. Maps left out of the argument are removed from the file.
        /// </summary>
        public void SetCameraMaps(CameraMapModelCollection maps)
        {
            var settings = ReadConfig();
            settings.CameraMaps = maps;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        /// <summary>
        /// Finds the first stored map with the same Uuid, removes it and appends the argument, so
        /// the edited map moves to the end of the list. If no Uuid matches, nothing is written and
        /// no event fires. If two maps share a Uuid, only the first is replaced. Any exception,
        /// such as a null map or missing CameraMaps, is logged and not rethrown.
        /// </summary>
        public void EditCameraMap(CameraMapModel map)
        {
            try
            {
                var settings = ReadConfig();
                var maps = settings.CameraMaps.CameraMaps;
                var existing = maps.FirstOrDefault(item => item.Uuid == map.Uuid);
                if (existing != null)
                {
                    maps.Remove(existing);
                    maps.Add(map);
                    WriteConfig(settings);
                    ConfigChanged?.Invoke();
                }

            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// ApiKey is null when the stored value is empty or cannot be decrypted, for example when
        /// it was stored by another Windows account.
        /// </summary>
        public PelrarixServerModel GetPelrarixServer()
        {
            var settings = ReadConfig();
            return new PelrarixServerModel
            {
                Address = settings.PelrarixAddress,
                ApiKey = Decrypt(settings.PelrarixApiKey)
            };
        }

        /// <summary>
        /// An ApiKey that Encrypt rejects or fails on is stored as an empty string, and
        /// GetPelrarixServer then returns null for it.
        /// </summary>
        public void SetPelrarixServer(PelrarixServerModel server)
        {
            var settings = ReadConfig();
            settings.PelrarixAddress = server.Address;
            settings.PelrarixApiKey = Encrypt(server.ApiKey);
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        /// <summary>
        /// Password follows the same Decrypt rules: it is null when the stored value is empty or
        /// undecryptable.
        /// </summary>
        public VxInfo GetVxSettings()
        {
            var settings = ReadConfig();
            return new VxInfo
            {
                Host = settings.VideoXpertHost,
                Port = settings.VideoXpertPort,
                Username = settings.VideoXpertUser,
                Password = Decrypt(settings.VideoXpertPassword)
            };
        }

        /// <summary>
        /// The password is stored as Encrypt's output, so an invalid password becomes an empty
        /// string in the file.
        /// </summary>
        public void SetVxSettings(VxInfo info)
        {
            var settings = ReadConfig();
            settings.VideoXpertHost = info.Host;
            settings.VideoXpertPort = info.Port;
            settings.VideoXpertUser = info.Username;
            settings.VideoXpertPassword = Encrypt(info.Password);
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public int GetClientPort()
        {
            return ReadConfig().ClientPort;
        }

        public void SetClientPort(int port)
        {
            var settings = ReadConfig();
            settings.ClientPort = port;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        /// <summary>
        /// These getters return the deserialized list. Changing it changes nothing in the file
        /// until the matching Set method is called with it.
        /// </summary>
        public List<Const.EventPropertyTypes> GetAuthorizedEventProperties()
        {
            return ReadConfig().AuthorizedEventProperties;
        }

        public List<Const.EventPropertyTypes> GetNotAuthorizedEventProperties()
        {
            return ReadConfig().NotAuthorizedEventProperties;
        }

        public List<Const.EventPropertyTypes> GetBlacklistAlarmEventProperties()
        {
            return ReadConfig().BlacklistAlarmEventProperties;
        }

        public List<Const.EventPropertyTypes> GetKamikazeAlarmEventProperties()
        {
            return ReadConfig().KamikazeAlarmEventProperties;
        }

        public List<Const.EventPropertyTypes> GetSpeedAlarmEventProperties()
        {
            return ReadConfig().SpeedAlarmEventProperties;
        }

        public List<Const.EventPropertyTypes> GetProwlingAlarmEventProperties()
        {
            return ReadConfig().ProwlingAlarmEventProperties;
        }

        public List<Const.EventPropertyTypes> GetTimeInZoneAlarmEventProperties()
        {
            return ReadConfig().TimeInZoneAlarmEventProperties;
        }

        public List<Const.EventPropertyTypes> GetAdrAlarmEventProperties()
        {
            return ReadConfig().AdrAlarmEventProperties;
        }

        public List<Const.EventPropertyTypes> GetPlateDetectedEventProperties()
        {
            return ReadConfig().PlateDetectedEventProperties;
        }

        public List<Const.EventPropertyTypes> GetConnectionEventsProperties()
        {
            return ReadConfig().ConnectionEventsProperties;
        }

        public void SetAuthorizedEventProperties(List<Const.EventPropertyTypes> properties)
        {
            var settings = ReadConfig();
            settings.AuthorizedEventProperties = properties;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetNotAuthorizedEventProperties(List<Const.EventPropertyTypes> properties)
        {
            var settings = ReadConfig();
            settings.NotAuthorizedEventProperties = properties;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetBlacklistAlarmEventProperties(List<Const.EventPropertyTypes> properties)
        {
            var settings = ReadConfig();
            settings.BlacklistAlarmEventProperties = properties;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetKamikazeAlarmEventProperties(List<Const.EventPropertyTypes> properties)
        {
            var settings = ReadConfig();
            settings.KamikazeAlarmEventProperties = properties;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetSpeedAlarmEventProperties(List<Const.EventPropertyTypes> properties)
        {
            var settings = ReadConfig();
            settings.SpeedAlarmEventProperties = properties;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetProwlingAlarmEventProperties(List<Const.EventPropertyTypes> properties)
        {
            var settings = ReadConfig();
            settings.ProwlingAlarmEventProperties = properties;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetTimeInZoneAlarmEventProperties(List<Const.EventPropertyTypes> properties)
        {
            var settings = ReadConfig();
            settings.TimeInZoneAlarmEventProperties = properties;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetAdrAlarmEventProperties(List<Const.EventPropertyTypes> properties)
        {
            var settings = ReadConfig();
            settings.AdrAlarmEventProperties = properties;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetPlateDetectedEventProperties(List<Const.EventPropertyTypes> properties)
        {
            var settings = ReadConfig();
            settings.PlateDetectedEventProperties = properties;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        public void SetConnectionEventsProperties(List<Const.EventPropertyTypes> properties)
        {
            var settings = ReadConfig();
            settings.ConnectionEventsProperties = properties;
            WriteConfig(settings);
            ConfigChanged?.Invoke();
        }

        /// <summary>
        /// Must run inside a WCF operation on a duplex contract. Outside one,
        /// OperationContext.Current is null and the call throws. Contains keeps a client that
        /// subscribes twice on the same channel from being added twice.
        /// </summary>
        public void SubscribeClient()
        {
            var callback = OperationContext.Current.GetCallbackChannel<ICallback>();
            if (!CallbackChannels.Contains(callback))
            {
                CallbackChannels.Add(callback);
            }
        }
        /// <summary>
        /// The stored integer is cast with no range check, so a value outside the SDK's enum passes
        /// through as an undefined member rather than failing.
        /// </summary>
        public VxSdkNet.LogLevel.Value GetVxLogLevel()
        {
            // Const.LogLevels lists the SDK's levels in the same order.
            return (VxSdkNet.LogLevel.Value)ReadConfig().LogLevel;
        }
    }
}
