/*
 * Re-indents a JSON string in one pass over its characters, tracking the nesting depth and whether
 * the scan is inside a string literal. Input line breaks are dropped. New ones go after opening
 * brackets and commas and before closing brackets, each followed by four spaces per level.
 */
using System;
using System.Linq;
using System.Text;

namespace Dranetia.Phoenix.Shared.EventViewer.Utilities
{
    internal class JsonFormatter
    {
        private const string INDENT_STRING = "    ";

        public static string FormatJson(string str)
        {
            var indent = 0;
            var quoted = false;
            var sb = new StringBuilder();

            for (var i = 0; i < str.Length; i++)
            {
                var ch = str[i];
                switch (ch)
                {
                    case '\n':
                    case '\r':
                        // remove line breaks
                        break;
                    case '{':
                    case '[':
                        sb.Append(ch);

                        if (!quoted)
                        {                            
                            sb.AppendLine();
                            Enumerable.Range(0, ++indent).ForEach(item => sb.Append(INDENT_STRING));
                        }
                        break;

                    case '}':
                    case ']':
                        if (!quoted)
                        {
                            sb.AppendLine();
                            // A closing bracket with no matching opener drives indent to -1, and
                            // Enumerable.Range then throws ArgumentOutOfRangeException.
                            Enumerable.Range(0, --indent).ForEach(item => sb.Append(INDENT_STRING));
                        }

                        sb.Append(ch);
                        break;

                    case '"':
                        sb.Append(ch);
                        bool escaped = false;
                        var index = i;
                        // Counts the backslashes just before the quote, and only an odd count
                        // marks it as escaped: for \" quoted stays as it is, while for \\" it
                        // toggles.
                        while (index > 0 && str[--index] == '\\')
                        {
                            escaped = !escaped;
                        }

                        if (!escaped)
                        {
                            quoted = !quoted;
                        }
                        break;

                    case ',':
                        sb.Append(ch);
                        if (!quoted)
                        {
                            sb.AppendLine();
                            Enumerable.Range(0, indent).ForEach(item => sb.Append(INDENT_STRING));
                        }
                        break;

                    case ':':
                        sb.Append(ch);
                        // Outside strings a space follows each colon, so "a":1 becomes "a": 1.
                        if (!quoted)
                            sb.Append(" ");
                        break;

                    default:
                        sb.Append(ch);
                        break;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Only the outer braces are checked, so a JSON array such as [1] returns false, and a null
        /// value throws on Trim.
        /// </summary>
        public static bool IsJson(string value)
        {
            value = value.Trim();

            //test if its json format
            if (value.StartsWith("{") && value.EndsWith("}"))
            {
                return true;
            }

            return false;
        }
    }
}
