using System;
using System.Collections.Generic;

namespace Dranetia.Serenity.Exceptions
{
    /// <summary>
    /// Converts between SerenityCode values and their enum member names, which are the codes' wire
    /// strings.
    /// </summary>
    public static class SerenityCodeHelper
    {
        private static readonly Dictionary<string, SerenityCode> Codes;

        static SerenityCodeHelper()
        {
            // The capacity only presizes the table; it holds every name, SerenityCodeCount
            // included.
            Codes = new Dictionary<string, SerenityCode>((int) SerenityCode.SerenityCodeCount);
            foreach (string codeStr in Enum.GetNames(typeof(SerenityCode)))
            {
                var code = (SerenityCode)Enum.Parse(typeof(SerenityCode), codeStr);
                // Add would throw on a duplicate name, but enum member names are always distinct.
                Codes.Add(codeStr, code);
            }
        }

        /// <summary>
        /// Converts a given SerenityCode to its string representation.
        /// </summary>
        /// <param name="code">The code to convert.</param>
        /// <returns>Returns a valid string representation of the given SerenityCode</returns>
        public static string ToCodeString(this SerenityCode code)
        {
            // Linear search over about fifty entries; the first name holding the value wins.
            foreach (KeyValuePair<string,SerenityCode> kvp in Codes)
            {
                if (code == kvp.Value) return kvp.Key;
            }
            // Reached only for a value that no named member has, such as a cast integer.
            throw new KeyNotFoundException();
        }

        /// <summary>
        /// Try to get SerenityCode enum value from string. If string is not found in enum, will return SerenityCode.None.
        /// </summary>
        /// <param name="str">string to convert</param>
        /// <returns>SerenityCode Corresponding enum value or SerenityCode.None.</returns>
        public static SerenityCode ToSerenityCode(this string str)
        {
            var code = SerenityCode.None;
            
            // Null, empty and unknown strings all map to None. Matching is case-sensitive.
            if (string.IsNullOrEmpty(str) || !Codes.ContainsKey(str))
            {
                return code;
            }

            return Codes[str];
        }
    }
}
