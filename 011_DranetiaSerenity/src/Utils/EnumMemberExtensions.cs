using System;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Utils
{
    public static class EnumMemberExtensions
    {
        /// <summary>
        /// Return the EnumMember value for the given enum value.
        /// </summary>
        /// <param name="enumValue"></param>
        /// <returns></returns>
        public static string GetEnumMemberValue(this Enum enumValue)
        {
            // Null field lookup, for example a combined flags value, or no EnumMember attribute
            // both yield an empty string.
            var customAttr = (enumValue.GetType().GetField(enumValue.ToString())?.GetCustomAttributes(typeof(EnumMemberAttribute), false) as EnumMemberAttribute[]);
            if (customAttr?.Length > 0)
            {
                return customAttr[0].Value;
            }

            return string.Empty;
        }
    }
}
