/*
 * Stores an integer rectangle as left, top, width and height under the short JSON keys "l", "t",
 * "w" and "h".
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    public class SerRect
    {
        [JsonProperty("l")]
        public int Left { get; set; }
        [JsonProperty("t")]
        public int Top { get; set; }
        [JsonProperty("w")]
        public int Width { get; set; }
        [JsonProperty("h")]
        public int Height { get; set; }
    }
}
