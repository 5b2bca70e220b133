/*
 * Names sixteen areas by two-letter codes, grouped in fours by first letter. StringEnumConverter
 * writes each member as its lowercase EnumMember string, so ET travels as "et".
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dranetia.Phoenix.Common.Model
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum IntersectionArea
    {
        /// <summary>
        /// Values are implicit, from EL at 0 to WP at 15. JSON written through the converter
        /// carries the string, while any integer cast relies on this order.
        /// </summary>
        [EnumMember(Value = "el")]
        EL,

        [EnumMember(Value = "er")]
        ER,

        [EnumMember(Value = "et")]
        ET, 

        [EnumMember(Value = "ep")]
        EP,

        [EnumMember(Value = "nl")]
        NL,

        [EnumMember(Value = "nr")]
        NR,

        [EnumMember(Value = "nt")]
        NT,

        [EnumMember(Value = "np")]
        NP,

        [EnumMember(Value = "sl")]
        SL,

        [EnumMember(Value = "sr")]
        SR,

        [EnumMember(Value = "st")]
        ST,

        [EnumMember(Value = "sp")]
        SP,

        [EnumMember(Value = "wl")]
        WL,

        [EnumMember(Value = "wr")]
        WR,

        [EnumMember(Value = "wt")]
        WT,

        [EnumMember(Value = "wp")]
        WP
    }
}
