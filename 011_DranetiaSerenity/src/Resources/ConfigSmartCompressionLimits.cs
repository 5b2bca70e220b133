using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    //This object has properties that are Int32 or Null.  To deserialize we will need to map the JSON object 'matching'
    //right now the only requirement we've found is to pull min/max for Gop properties

    class ConfigSmartCompressionLimits
    {        
        /// <summary>
        /// Each limit is read as SerLimit, whose Min and Max can be null; callers check Type before
        /// converting them.
        /// </summary>
        [JsonProperty(PropertyName = "primary_dynamic_gop")]
        public SerLimit PrimaryDynamicGop
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "secondary_dynamic_gop")]
        public SerLimit SecondaryDynamicGop
        {
            get;
            set;
        }

        /// <summary>
        /// The JSON key is spelled "tartiary" but the property name is not, so changing the key
        /// string breaks deserialization.
        /// </summary>
        [JsonProperty(PropertyName = "tartiary_dynamic_gop")]
        public SerLimit TertiaryDynamicGop
        {
            get;
            set;
        }
    }
}
