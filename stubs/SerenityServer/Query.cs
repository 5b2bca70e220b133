// Part of the video server stand-in: the list filter "q" and the "sort" parameter as the client libraries
// write them. q is a chain of clauses "(field[,field] op 'value'[,'value'])" or "(field exists)" joined by
// "and"/"or" (read left to right); a q of one clause may leave out the brackets. A clause holds when any
// named field matches any value. sort is "field-asc" or "field-desc", several joined by commas.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace SerenityServer
{
    public static class Query
    {
        public static bool Matches(JObject item, string q)
        {
            if (string.IsNullOrWhiteSpace(q))
            {
                return true;
            }

            var text = q.Trim();
            if (!text.StartsWith("("))
            {
                return Clause(item, text);
            }

            bool? result = null;
            var connective = "and";
            var index = 0;
            while (index < text.Length)
            {
                var close = ClosingBracket(text, index);
                var value = Clause(item, text.Substring(index + 1, close - index - 1));
                result = result == null ? value : connective == "or" ? result.Value || value : result.Value && value;
                index = close + 1;
                var open = text.IndexOf('(', index);
                if (open < 0)
                {
                    break;
                }

                connective = text.Substring(index, open - index).Trim().ToLowerInvariant();
                index = open;
            }

            return result ?? true;
        }

        public static List<JObject> Sort(List<JObject> items, string sort)
        {
            if (string.IsNullOrWhiteSpace(sort))
            {
                return items;
            }

            IOrderedEnumerable<JObject> ordered = null;
            foreach (var key in sort.Split(','))
            {
                var dash = key.LastIndexOf('-');
                var field = dash > 0 ? key.Substring(0, dash) : key;
                var descending = dash > 0 && key.Substring(dash + 1) == "desc";
                Func<JObject, JToken> select = item => item[field];
                var comparer = Comparer<JToken>.Create(Compare);
                ordered = ordered == null
                    ? (descending ? items.OrderByDescending(select, comparer) : items.OrderBy(select, comparer))
                    : (descending ? ordered.ThenByDescending(select, comparer) : ordered.ThenBy(select, comparer));
            }

            return ordered.ToList();
        }

        private static int ClosingBracket(string text, int open)
        {
            var depth = 0;
            var quoted = false;
            for (var i = open; i < text.Length; i++)
            {
                if (text[i] == '\'')
                {
                    quoted = !quoted;
                }
                else if (!quoted && text[i] == '(')
                {
                    depth++;
                }
                else if (!quoted && text[i] == ')' && --depth == 0)
                {
                    return i;
                }
            }

            throw new FormatException("Unbalanced brackets in q: " + text);
        }

        private static bool Clause(JObject item, string clause)
        {
            var parts = clause.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            var fields = parts[0].Split(',').Select(f => item[f.Trim()]).ToList();
            var op = parts.Length > 1 ? parts[1].ToLowerInvariant() : "exists";
            if (op == "exists")
            {
                return fields.Any(f => f != null && f.Type != JTokenType.Null && ToText(f) != string.Empty);
            }

            var values = parts.Length > 2 ? Values(parts[2]) : new List<string>();
            var fieldValues = fields.Where(f => f != null && f.Type != JTokenType.Null)
                .SelectMany(f => f is JArray array ? array.Select(ToText) : new[] { ToText(f) }).ToList();
            switch (op)
            {
                case "eq":
                    return fieldValues.Any(f => values.Any(v => string.Equals(f, v, StringComparison.OrdinalIgnoreCase)));
                case "ne":
                    return !fieldValues.Any(f => values.Any(v => string.Equals(f, v, StringComparison.OrdinalIgnoreCase)));
                case "likei":
                    return fieldValues.Any(f => values.Any(v => f.IndexOf(v.Trim('*', '%'), StringComparison.OrdinalIgnoreCase) >= 0));
                case "lt":
                    return fieldValues.Any(f => values.Any(v => Compare(f, v) < 0));
                case "lte":
                    return fieldValues.Any(f => values.Any(v => Compare(f, v) <= 0));
                case "gt":
                    return fieldValues.Any(f => values.Any(v => Compare(f, v) > 0));
                case "gte":
                    return fieldValues.Any(f => values.Any(v => Compare(f, v) >= 0));
                default:
                    throw new FormatException("Unknown operator in q: " + op);
            }
        }

        private static List<string> Values(string text)
        {
            var values = new List<string>();
            var quoted = false;
            var current = string.Empty;
            foreach (var c in text.Trim())
            {
                if (c == '\'')
                {
                    quoted = !quoted;
                }
                else if (c == ',' && !quoted)
                {
                    values.Add(current.Trim());
                    current = string.Empty;
                }
                else
                {
                    current += c;
                }
            }

            values.Add(current.Trim());
            return values;
        }

        private static string ToText(JToken token)
        {
            return token.Type == JTokenType.Boolean ? ((bool)token ? "true" : "false")
                : token.Type == JTokenType.Date ? ((DateTime)token).ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ")
                : (string)token;
        }

        private static int Compare(JToken a, JToken b)
        {
            return Compare(a == null || a.Type == JTokenType.Null ? null : ToText(a), b == null || b.Type == JTokenType.Null ? null : ToText(b));
        }

        /// <summary>
        /// Numbers as numbers, ISO 8601 times as times, other text in ordinal order.
        /// </summary>
        private static int Compare(string a, string b)
        {
            if (double.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out var x) &&
                double.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out var y))
            {
                return x.CompareTo(y);
            }

            const DateTimeStyles utc = DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal;
            if (a?.Contains("T") == true && b?.Contains("T") == true &&
                DateTime.TryParse(a, CultureInfo.InvariantCulture, utc, out var t) && DateTime.TryParse(b, CultureInfo.InvariantCulture, utc, out var u))
            {
                return t.CompareTo(u);
            }

            return string.CompareOrdinal(a, b);
        }
    }
}
