// Stand-in for the video server SDK CPPCli (not served): the devices and users of the in-memory
// server.
using Newtonsoft.Json;

namespace CPPCli
{
    public class Device
    {
        [JsonProperty] public string Version { get; internal set; }
        [JsonProperty] public string Model { get; internal set; }

        /// <summary>"all_in_one", "core", "recorder", "mg", ...</summary>
        [JsonProperty] internal string Type { get; set; }
        [JsonProperty] internal bool Available { get; set; }
        [JsonProperty] internal string Address { get; set; }

        internal bool Matches(Filters.Value key, string value)
        {
            switch (key)
            {
                case Filters.Value.Type:
                    return Type == value;
                case Filters.Value.Available:
                    return bool.TryParse(value, out var available) && Available == available;
                default:
                    return Address == value;
            }
        }
    }

    public class User
    {
        [JsonProperty] public string Name { get; internal set; }

        [JsonProperty] internal string Password { get; set; }
        /// <summary>A token the server issued to this user; Login(token) accepts it.</summary>
        [JsonProperty] internal string AuthToken { get; set; }
        [JsonProperty] internal bool PasswordExpired { get; set; }
    }
}
