// Stand-in for the video server SDK CPPCli (not served): a data object (a client's saved JSON) of
// the in-memory server; a private one is seen only by its owner.
using Newtonsoft.Json;

namespace CPPCli
{
    public class DataObject
    {
        [JsonProperty] public string ClientType { get; internal set; }
        [JsonProperty] public string OwnerName { get; internal set; }
        /// <summary>Setting it changes the object on the server.</summary>
        [JsonProperty] public string Data { get; set; }

        [JsonProperty] internal bool IsPrivate { get; set; }
    }

    public class NewDataObject
    {
        public string ClientType { get; set; }
        public string Data { get; set; }
        public bool IsPrivate { get; set; }
    }
}
