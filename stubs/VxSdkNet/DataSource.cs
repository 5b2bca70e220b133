// Stand-in for the video server SDK VxSdkNet (not served): a data source (camera) of the in-memory
// server, with its host device and its PTZ controller.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace VxSdkNet
{
    public class DataSource
    {
        public enum Types
        {
            Camera
        }

        public enum States
        {
            Offline,
            Online
        }

        [JsonProperty] public string Id { get; internal set; }
        [JsonProperty] public string Name { get; internal set; }
        [JsonProperty] public int Number { get; internal set; }
        [JsonProperty] public Types Type { get; internal set; }
        /// <summary>Null when the camera has no PTZ.</summary>
        [JsonProperty] public PtzController PTZController { get; internal set; }
        /// <summary>Set from HostDeviceId when the server state is loaded.</summary>
        public Device HostDevice { get; internal set; }

        [JsonProperty] internal string HostDeviceId { get; set; }

        internal bool Matches(Filters.Value key, string value)
        {
            switch (key)
            {
                case Filters.Value.Uuid:
                    return Id == value;
                default:
                    throw new System.NotSupportedException($"Data sources are not filtered by {key}");
            }
        }
    }

    public class PtzController
    {
        [JsonProperty] public List<Preset> Presets { get; internal set; } = new List<Preset>();
        [JsonProperty] public List<Pattern> Patterns { get; internal set; } = new List<Pattern>();

        /// <summary>The camera moves to the preset; only a preset of this controller is accepted.</summary>
        public Results.Value TriggerPreset(Preset preset)
        {
            return Presets.Contains(preset) ? Results.Value.Success : Results.Value.Failure;
        }

        /// <summary>The camera runs the pattern; only a pattern of this controller is accepted.</summary>
        public Results.Value TriggerPattern(Pattern pattern)
        {
            return Patterns.Contains(pattern) ? Results.Value.Success : Results.Value.Failure;
        }
    }

    public class Preset
    {
        [JsonProperty] public string Name { get; internal set; }
    }

    public class Pattern
    {
        [JsonProperty] public string Name { get; internal set; }
    }
}
