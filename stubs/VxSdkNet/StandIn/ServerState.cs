// Stand-in for the video server behind the VxSdkNet SDK (the server commands cameras, so it is not
// rebuilt): the in-memory state of one system. It is read from the JSON file named by the setting
// VXSDKNET_SYSTEM_FILE (an environment variable, else an appSettings key of that name); without the
// setting the system is empty, so no login succeeds. A test may set Current to its own state.
// The licence state comes only from the data: LicenseExpirationTime and GraceLicenseExpirationTime
// (UTC); without them the licence is expired.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace VxSdkNet.StandIn
{
    public class ServerState
    {
        public const string FileSetting = "VXSDKNET_SYSTEM_FILE";

        private static readonly object CurrentLock = new object();
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Utc };
        private static ServerState _current;
        private bool _isOnline = true;

        [JsonProperty] internal string Name { get; set; }
        [JsonProperty] internal DateTime? LicenseExpirationTime { get; set; }
        [JsonProperty] internal DateTime? GraceLicenseExpirationTime { get; set; }
        [JsonProperty] internal List<Account> Users { get; set; } = new List<Account>();
        [JsonProperty] internal List<Device> Devices { get; set; } = new List<Device>();
        [JsonProperty] internal List<DataSource> DataSources { get; set; } = new List<DataSource>();
        [JsonProperty] internal List<Situation> Situations { get; set; } = new List<Situation>();
        [JsonProperty] internal List<Monitor> Monitors { get; set; } = new List<Monitor>();

        internal readonly object Lock = new object();
        internal readonly List<VXSystem> Sessions = new List<VXSystem>();

        /// <summary>The system that a login reaches; read from the setting's file on first use.</summary>
        public static ServerState Current
        {
            get
            {
                lock (CurrentLock)
                {
                    return _current ?? (_current = FromSetting());
                }
            }
            set
            {
                lock (CurrentLock)
                {
                    _current = value;
                }
            }
        }

        public static ServerState FromJson(string json)
        {
            return JsonConvert.DeserializeObject<ServerState>(json, JsonSettings) ?? new ServerState();
        }

        /// <summary>
        /// False while the server cannot be reached: logins fail, calls of logged-in systems throw,
        /// and each logged-in system gets ConnectionLost, then ConnectionEstablished when it is back.
        /// </summary>
        public bool IsOnline
        {
            get
            {
                lock (Lock)
                {
                    return _isOnline;
                }
            }
            set
            {
                lock (Lock)
                {
                    if (_isOnline == value)
                    {
                        return;
                    }

                    _isOnline = value;
                    var type = value ? InternalEvent.EventType.ConnectionEstablished : InternalEvent.EventType.ConnectionLost;
                    foreach (var session in Sessions)
                    {
                        session.Deliver(new InternalEvent(type));
                    }
                }
            }
        }

        private static ServerState FromSetting()
        {
            var path = Environment.GetEnvironmentVariable(FileSetting) ?? ConfigurationManager.AppSettings[FileSetting];
            return string.IsNullOrEmpty(path) ? new ServerState() : FromJson(File.ReadAllText(path));
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            foreach (var dataSource in DataSources)
            {
                dataSource.HostDevice = Devices.FirstOrDefault(d => d.Id == dataSource.HostDeviceId);
            }
        }

        internal class Account
        {
            [JsonProperty] internal string Name { get; set; }
            [JsonProperty] internal string Password { get; set; }
            /// <summary>A token the server issued to this user; Login(token) accepts it.</summary>
            [JsonProperty] internal string AuthToken { get; set; }
        }
    }
}
