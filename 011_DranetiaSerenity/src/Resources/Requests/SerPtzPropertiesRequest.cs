using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    /// <summary>
    /// This request object is used to send PTZ requests to PACS.
    /// </summary>
    public class SerPtzPropertiesRequest
    {
        #region Creator (Only one request should be instantiated)
        /// <summary>
        /// Gets or sets the crop width.
        /// </summary>
        [JsonProperty("crop_width")]
        public double? CropWidth { get; set; }

        /// <summary>
        /// Gets or sets the crop height.
        /// </summary>
        [JsonProperty("crop_height")]
        public double? CropHeight { get; set; }

        /// <summary>
        /// Gets or sets the x.
        /// </summary>
        /// <value>The x.</value>
        [JsonProperty("x")]
        public int? X { get; set; }

        /// <summary>
        /// Gets or sets the y.
        /// </summary>
        /// <value>The y.</value>
        [JsonProperty("y")]
        public int? Y { get; set; }

        /// <summary>
        /// Gets or sets the z.
        /// </summary>
        /// <value>The z.</value>
        [JsonProperty("z")]
        public int? Z { get; set; }
        #endregion Creator (Only one request should be instantiated)
    }
}
