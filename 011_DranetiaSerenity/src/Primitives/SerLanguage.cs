/*
 * Names languages that Newtonsoft.Json converts to and from the lowercase English words given by
 * EnumMember, so JSON carries strings like "german" instead of member names or numeric values.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace Dranetia.Serenity.Primitives
{
    /// <summary>
    /// Defines the possible languages in Serenity.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum SerLanguage
    {
        /// <summary>
        /// Members are alphabetical, and their integer values follow declaration order, so
        /// inserting a language shifts the number of every later member while the JSON text stays
        /// the same.
        /// </summary>
        [EnumMember(Value = "arabic")]
        ARABIC,
        [EnumMember(Value = "bulgarian")]
        BULGARIAN,
        [EnumMember(Value = "chinese")]
        CHINESE,
        [EnumMember(Value = "croatian")]
        CROATIAN,
        [EnumMember(Value = "czech")]
        CZECH,
        [EnumMember(Value = "english")]
        ENGLISH,
        [EnumMember(Value = "french")]
        FRENCH,
        [EnumMember(Value = "german")]
        GERMAN,
        [EnumMember(Value = "hungarian")]
        HUNGARIAN,
        [EnumMember(Value = "italian")]
        ITALIAN,
        [EnumMember(Value = "japanese")]
        JAPANESE,
        [EnumMember(Value = "korean")]
        KOREAN,
        [EnumMember(Value = "polish")]
        POLISH,
        [EnumMember(Value = "portuguese")]
        PORTUGUESE,
        [EnumMember(Value = "romanian")]
        ROMANIAN,
        [EnumMember(Value = "russian")]
        RUSSIAN,
        [EnumMember(Value = "spanish")]
        SPANISH,
        [EnumMember(Value = "turkish")]
        TURKISH,
    }
}
