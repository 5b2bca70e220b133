/*
 * Lists video cell grid layouts, exchanged as JSON strings such as "2x2" or "1+12" through
 * AdvStringEnumConverter, which the attribute constructs with Unknown as its argument.
 */
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Enums
{
    [JsonConverter(typeof(AdvStringEnumConverter), CellLayout.Unknown)]
    public enum CellLayout
    {
        /// <summary>
        /// Members take implicit values in declaration order, from OneByOne = 0 up to MonitorWall =
        /// 24, so reordering or inserting members changes every numeric value after that point.
        /// </summary>
        [EnumMember(Value = "1x1")]
        OneByOne,

        [EnumMember(Value = "2x2")]
        TwoByTwo,

        [EnumMember(Value = "3x2")]
        ThreeByTwo,

        [EnumMember(Value = "3x3")]
        ThreeByThree,

        [EnumMember(Value = "4x4")]
        FourByFour,

        /// <summary>
        /// Layouts written with a plus sign keep it in the JSON text, while the member names spell
        /// the numbers out.
        /// </summary>
        [EnumMember(Value = "1+12")]
        OnePlusTwelve,

        [EnumMember(Value = "2+8")]
        TwoPlusEight,

        [EnumMember(Value = "3+4")]
        ThreePlusFour,

        [EnumMember(Value = "1+5")]
        OnePlusFive,

        [EnumMember(Value = "1+7")]
        OnePlusSeven,

        [EnumMember(Value = "12+1")]
        TwelvePlusOne,

        [EnumMember(Value = "8+2")]
        EightPlusTwo,

        /// <summary>
        /// The tall and wide variants share the "1+4" prefix and differ only in the suffix of the
        /// string.
        /// </summary>
        [EnumMember(Value = "1+4tall" )]
        OnePlusFourTall,

        [EnumMember(Value = "1+4wide" )]
        OnePlusFourWide,

        [EnumMember(Value = "investigation" )]
        Investigation,

        [EnumMember(Value = "1x2" )]
        OneByTwo,

        [EnumMember(Value = "2x1")]
        TwoByOne,

        [EnumMember(Value = "2x3" )]
        TwoByThree,

        [EnumMember(Value = "4x3" )]
        FourByThree,

        [EnumMember(Value = "8x8" )]
        EightByEight,

        [EnumMember(Value = "5x5" )]
        FiveByFive,

        [EnumMember(Value = "6x6" )]
        SixBySix,

        [EnumMember(Value = "1+1+4" )]
        OnePlusOnePlusFour,

        /// <summary>
        /// Unknown's EnumMember text is a readable phrase rather than a short code, and because it
        /// precedes MonitorWall its value is 23, not the last one.
        /// </summary>
        [EnumMember(Value = "An unknown value")]
        Unknown,

        [EnumMember(Value = "monitorwall" )]
        MonitorWall,
    }
}
