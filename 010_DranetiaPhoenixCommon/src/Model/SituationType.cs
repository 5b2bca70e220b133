/*
 * Lists situation categories, each with Description display text and a lowercase EnumMember string
 * such as "hardware". The type itself carries no JsonConverter attribute.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// The supported situation types.
    /// </summary>
    public enum SituationType
    {
		/// <summary>
		/// ALL is 0 and the rest count up from 1 to 9, so these are plain indexes, not bits. ORing
		/// them gives another member: ADMIN|ANALYTIC = 3, which is CLIENT.
		/// </summary>
		[Description("All")]
		[EnumMember(Value = "all")]
		ALL = 0x00,

		[Description("Admin")]
		[EnumMember(Value = "admin")]
		ADMIN = 0x01,

		[Description("Analytic")]
		[EnumMember(Value = "analytic")]
		ANALYTIC = 0x02,

		[Description("Client")]
		[EnumMember(Value = "client")]
		CLIENT = 0x03,

		[Description("Custom")]
		[EnumMember(Value = "custom")]
		CUSTOM = 0x04,

		[Description("External")]
		[EnumMember(Value = "external")]
		EXTERNAL = 0x05,

		[Description("Hardware")]
		[EnumMember(Value = "hardware")]
		HARDWARE = 0x06,

		[Description("Internal")]
		[EnumMember(Value = "internal")]
		INTERNAL = 0x07,

        [Description("System")]
        [EnumMember(Value = "system")]
        SYSTEM = 0x08,

        [Description("Unknown")]
		[EnumMember(Value = "unknown")]
		UNKNOWN = 0x09
    }
}
