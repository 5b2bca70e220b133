/*
 * Enumerates auxiliary device commands, serialized by StringEnumConverter as the snake_case
 * strings in each EnumMember attribute rather than as the PascalCase member names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AuxiliaryCommandType
    {
        /// <summary>
        /// The IR lamp has three commands (auto, on, off), while the washer, washing procedure and
        /// wiper each have only an on/off pair.
        /// </summary>
        [EnumMember(Value = "ir_lamp_auto")]
		IRLampAuto,

        [EnumMember(Value = "ir_lamp_on")]
		IRLampOn,

        [EnumMember(Value = "ir_lamp_off")]
		IRLampOff,

        [EnumMember(Value = "washer_on")]
		WasherOn,

        [EnumMember(Value = "washer_off")]
		WasherOff,

        [EnumMember(Value = "washing_procedure_on")]
		WashingProcedureOn,

        [EnumMember(Value = "washing_procedure_off")]
		WashingProcedureOff,

        [EnumMember(Value = "wiper_on")]
		WiperOn,

        [EnumMember(Value = "wiper_off")]
		WiperOff,

        [EnumMember(Value = "generic")]
		Generic
    }
}
