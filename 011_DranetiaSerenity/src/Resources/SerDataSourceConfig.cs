/*
 * Groups a data source's motion, PTZ, smart compression and video encoding settings as nested JSON
 * objects, and points each nested resource at the parent's client whenever that client changes.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
	internal class SerDataSourceConfig : SerResourceBase
    {
        /// <summary>
        /// Key strings that match the JsonProperty names below, for code that refers to a section
        /// by its serialized key.
        /// </summary>
        internal class Fields
        {
            public const string MOTION = "motion";
            public const string PTZ = "ptz";
            public const string SMART_COMPRESSION = "smart_compression";
            public const string VIDEO_ENCODINGS = "video_encodings";
        }

        [JsonProperty(PropertyName = "motion")]
        public SerConfigMotion Motion { get; set; }

        [JsonProperty(PropertyName = "ptz")]
        public SerConfigPtz Ptz { get; set; }

        [JsonProperty(PropertyName = "smart_compression")]
        public SerConfigSmartCompression SmartCompression { get; set; }

        [JsonProperty(PropertyName = "video_encodings")]
        public List<SerConfigVideoEncoding> VideoEncodings { get; set; }

        #region SerResource Functions

        /// <summary>
        /// Runs when the inherited Client is replaced; each section that is present gets the new
        /// client, while null sections or a null encodings list are skipped.
        /// </summary>
        protected override void ClientChanged()
        {
            if (Motion != null)
            {
                Motion.Client = Client;
            }

            if (Ptz != null)
            {
                Ptz.Client = Client;
            }

            if (SmartCompression != null)
            { 
                SmartCompression.Client = Client;
            }

            if (VideoEncodings != null)
            {
                foreach(var encoding in VideoEncodings)
                {
                    encoding.Client = Client;
                }
            }
        }

        #endregion
    }
}
