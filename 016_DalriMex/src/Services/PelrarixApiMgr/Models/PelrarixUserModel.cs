/*
 * Newtonsoft.Json model of a user record. Each property is bound to a camelCase JSON key by
 * JsonProperty, so renaming a C# property leaves the wire format unchanged. A key that is missing
 * from the JSON leaves its property at the default: null for strings and lists, false for bools
 * and 0 for Id.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace DalriMex.Services.PelrarixApiMgr.Models
{
    public class PelrarixUserModel
    {
        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("rememberMe")]
        public bool RememberMe { get; set; }

        [JsonProperty("claims")]
        public List<string> Claims { get; set; }

        [JsonProperty("audited")]
        public bool Audited { get; set; }

        [JsonProperty("language")]
        public string Language { get; set; }

        [JsonProperty("apiKey")]
        public string ApiKey { get; set; }

        [JsonProperty("resetApiKey")]
        public bool ResetApiKey { get; set; }

        [JsonProperty("pluginIds")]
        public List<int> PluginIds { get; set; }

        /// <summary>
        /// Kept as raw text and never parsed in this class, so no date format is checked when it is
        /// read or written.
        /// </summary>
        [JsonProperty("passwordExpirationDate")]
        public string PasswordExpirationDate { get; set; }

        [JsonProperty("setEmptyPassword")]
        public bool SetEmptyPassword { get; set; }

        [JsonProperty("id")]
        public int Id { get; set; }
    }
}
