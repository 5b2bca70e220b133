using Newtonsoft.Json;
using System.Collections.Generic;

namespace Dranetia.Serenity.Utils
{
    /// <summary>
    /// Builds the nested map serialized as the embed query value, rel to its own parameters.
    /// </summary>
    public static class SerEmbedParamsHelper
    {
        /// <summary>
        /// Create a new builder for constructing a Dictionary of embed parameters.
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, Dictionary<string, string>> NewBuilder()
        {
            return new Dictionary<string, Dictionary<string, string>>();
        }

        /// <summary>
        /// Add a "simple" (single rel with no additional params) embed relation.
        /// </summary>
        /// <param name="embed"></param>
        /// <param name="rel"></param>
        /// <returns></returns>
        public static Dictionary<string, Dictionary<string, string>> Embed(
            this Dictionary<string, Dictionary<string, string>> embed,
            string rel)
        {
            // Dictionary.Add throws on a duplicate rel, so each rel may be embedded only once per
            // builder.
            embed.Add(rel, new Dictionary<string, string>());
            return embed;
        }

        /// <summary>
        /// Add an embed relation with key-value pairs.
        /// </summary>
        /// <param name="embed"></param>
        /// <param name="rel"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Dictionary<string, Dictionary<string, string>> Embed(
            this Dictionary<string, Dictionary<string, string>> embed,
            string rel,
            string key,
            string value)
        {
            // Only one key-value pair per rel is possible through this overload.
            var subDict = new Dictionary<string, string>
            {
                { key, value }
            };
            embed.Add(rel, subDict);
            return embed;
        }

        /// <summary>
        /// Embed conditionally.
        /// </summary>
        /// <param name="embed"></param>
        /// <param name="condition"></param>
        /// <param name="rel"></param>
        /// <returns></returns>
        public static Dictionary<string, Dictionary<string, string>> EmbedIf(
            this Dictionary<string, Dictionary<string, string>> embed,
            bool condition,
            string rel)
        {
            if (condition)
            {
                return embed.Embed(rel);
            }

            return embed;
        }

        /// <summary>
        /// Serialize embed parameters.
        /// </summary>
        /// <param name="embedParams"></param>
        /// <returns></returns>
        public static string ToEmbedParameter(this Dictionary<string, Dictionary<string, string>> embedParams)
        {
            // A simple embed serializes as an empty object, for example {"a":{},"b":{"k":"v"}}.
            return JsonConvert.SerializeObject(embedParams);
        }
    }
}
