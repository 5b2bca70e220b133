/*
 * Smart compression settings of a data source: a compression level, GOP values for ten levels, and
 * server-supplied limits. Only the first three GOP levels expose min and max bounds. Each bound is
 * read from Limits and turned into an int only when the limit is of type Limit.Integer. Saving
 * sends the level and those same three GOP values.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using System;

namespace Dranetia.Serenity.Resources
{
    class SerConfigSmartCompression : ModifiableResource, ISerConfigSmartCompression
    {
        public SerConfigSmartCompression()
        {
            // Set in the constructor, so every instance carries this resource type before any data
            // is deserialized into it.
            Type = "DataSource.Config.SmartCompression";
        }

        [JsonProperty(PropertyName = "denary_dynamic_gop")]
        public int? DenaryDynamicGop { get; set; }

        [JsonProperty(PropertyName = "level")]
        public SmartCompressionLevel Level { get; set; }

        [JsonProperty(PropertyName = "nonary_dynamic_gop")]
        public int? NonaryDynamicGop { get; set; }

        [JsonProperty(PropertyName = "octonary_dynamic_gop")]
        public int? OctonaryDynamicGop { get; set; }

        [JsonProperty(PropertyName = "primary_dynamic_gop")]
        public int? PrimaryDynamicGop { get; set; }

        [JsonProperty(PropertyName = "quaternary_dynamic_gop")]
        public int? QuaternaryDynamicGop { get; set; }

        [JsonProperty(PropertyName = "quinary_dynamic_gop")]
        public int? QuintaryDynamicGop { get; set; }

        [JsonProperty(PropertyName = "secondary_dynamic_gop")]
        public int? SecondaryDynamicGop { get; set; }

        [JsonProperty(PropertyName = "senary_dynamic_gop")]
        public int? SenaryDynamicGop { get; set; }

        [JsonProperty(PropertyName = "septenary_dynamic_gop")]
        public int? SeptenaryDynamicGop { get; set; }

        [JsonProperty(PropertyName = "tertiary_dynamic_gop")]
        public int? TertiaryDynamicGop { get; set; }

        /// <summary>
        /// Filled from the server's _limits object. It is left null when the response has none,
        /// which makes every Min and Max property below return null.
        /// </summary>
        [JsonProperty(PropertyName = "_limits")]
        public ConfigSmartCompressionLimits Limits { get; set; }

        /// <summary>
        /// For a primary limit with Type "Limit.Integer", Min 1 and Max 60, this gives 1 and
        /// MaxPrimaryDynamicGop gives 60. A missing Min, or any other Type, gives null.
        /// </summary>
        public int? MinPrimaryDynamicGop
        {
            get 
            {
                if(Limits?.PrimaryDynamicGop?.Min != null && Limits.PrimaryDynamicGop.Type == "Limit.Integer")
                {
                    // Convert.ToInt32 converts the deserialized limit value. A value outside the
                    // Int32 range throws OverflowException.
                    return Convert.ToInt32(Limits.PrimaryDynamicGop.Min);
                }
                return null;
            }
        }

        public int? MaxPrimaryDynamicGop
        {
            get 
            {  
                if(Limits?.PrimaryDynamicGop?.Max != null && Limits.PrimaryDynamicGop.Type == "Limit.Integer")
                {
                    return Convert.ToInt32(Limits.PrimaryDynamicGop.Max);
                }
                return null;
            }
        }

        /// <summary>
        /// Same rule as the primary bounds, applied to the secondary limit.
        /// </summary>
        public int? MinSecondaryDynamicGop
        {
            get 
            { 
                if(Limits?.SecondaryDynamicGop?.Min != null && Limits.SecondaryDynamicGop.Type == "Limit.Integer")
                {
                    return Convert.ToInt32(Limits.SecondaryDynamicGop.Min);
                }
                return null;
            }
        }

        public int? MaxSecondaryDynamicGop
        {
            get 
            { 
                if(Limits?.SecondaryDynamicGop?.Max != null && Limits.SecondaryDynamicGop.Type == "Limit.Integer")
                {
                    return Convert.ToInt32(Limits.SecondaryDynamicGop.Max);
                }
                return null;
            }
        }

        /// <summary>
        /// Same rule again for the tertiary limit.
        /// </summary>
        public int? MinTertiaryDynamicGop
        {
            get 
            { 
                if(Limits?.TertiaryDynamicGop?.Min != null && Limits.TertiaryDynamicGop.Type == "Limit.Integer")
                {
                    return Convert.ToInt32(Limits.TertiaryDynamicGop.Min);
                }
                return null;
            }
        }

        public int? MaxTertiaryDynamicGop
        {
            get 
            { 
                if(Limits?.TertiaryDynamicGop?.Max != null && Limits.TertiaryDynamicGop.Type == "Limit.Integer")
                {
                    return Convert.ToInt32(Limits.TertiaryDynamicGop.Max);
                }
                return null;
            }
        }

        /// <summary>
        /// The edit object leaves out GOP levels four to ten, Type and the limits, so changes to
        /// those properties are not part of what GetEditResource hands over.
        /// </summary>
        protected override object GetEditResource()
        {
            return new
            {
                Level = Level,
                PrimaryDynamicGop = PrimaryDynamicGop,
                SecondaryDynamicGop = SecondaryDynamicGop,
                TertiaryDynamicGop = TertiaryDynamicGop
            };
        }
    }
}
