// Stand-in for the video server behind the CPPCli SDK (the server commands cameras, so it is not
// rebuilt): the in-memory state of one system. It is read from the JSON file named by the setting
// CPPCLI_SYSTEM_FILE (an environment variable, else an appSettings key of that name); without the
// setting the system is empty, so no login succeeds. A test may set Current to its own state.
// The licence state comes only from the data: LicenseExpirationTime (UTC); without it the licence
// is expired.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace CPPCli.StandIn
{
    public class ServerState
    {
        public const string FileSetting = "CPPCLI_SYSTEM_FILE";

        private static readonly object CurrentLock = new object();
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Utc };
        private static ServerState _current;

        [JsonProperty] internal DateTime? LicenseExpirationTime { get; set; }
        [JsonProperty] internal List<User> Users { get; set; } = new List<User>();
        [JsonProperty] internal List<Device> Devices { get; set; } = new List<Device>();
        [JsonProperty] internal List<DataSource> DataSources { get; set; } = new List<DataSource>();
        [JsonProperty] internal List<Situation> Situations { get; set; } = new List<Situation>();
        [JsonProperty] internal List<DataObject> DataObjects { get; set; } = new List<DataObject>();
        [JsonProperty] internal List<Event> Events { get; set; } = new List<Event>();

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

        private static ServerState FromSetting()
        {
            var path = Environment.GetEnvironmentVariable(FileSetting) ?? ConfigurationManager.AppSettings[FileSetting];
            return string.IsNullOrEmpty(path) ? new ServerState() : FromJson(File.ReadAllText(path));
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            foreach (var systemEvent in Events)
            {
                systemEvent.Server = this;
            }
        }
    }
}
