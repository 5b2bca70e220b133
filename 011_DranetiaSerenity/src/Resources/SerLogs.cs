/*
 * Collection of logs read from the server's JSON, plus the call that asks the server to create a
 * log. Presence of the add-log link doubles as the permission check: HasAddLogPermission tests for
 * it, and RequestAddLogAsync throws when it is absent. A successful create is followed by a GET of
 * the URL in the Location header, so the caller receives the full new log.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Transport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A Serenity  Log Collection
    /// </summary>
    class SerLogs : SerCollectionBase<SerLog>, ISerLogs
    {
        public const string ADD_LOG = "/dranetia/rel/add_log";

        /// <summary>
        /// A list of logs.
        /// </summary>
        [JsonProperty(PropertyName = "logs")]
        public override List<SerLog> Items { get; set; }

        /// <summary>
        /// Each read builds a new list from Items, empty when Items is null, so edits to the result
        /// do not change the collection.
        /// </summary>
        public IList<ISerLog> Logs => (Items ?? new List<SerLog>()).Cast<ISerLog>().ToList();

        public async Task<ISerLog> RequestAddLogAsync()
        {
            if (Links != null && Links.TryGetValue(ADD_LOG, out var addLogLink))
            {
                var newResource = new SerNewLog();
                var response = await Client.PostSerenityResourceAsync(addLogLink, newResource);

                // A 403 carries an error body whose code is passed into the exception; other
                // failures report only the status.
                if (!response.IsSuccessStatusCode)
                {
                    if(response.StatusCode == System.Net.HttpStatusCode.Forbidden)
                    {
                        var errorResource = JsonConvert.DeserializeObject<SerError>(await response.Content.ReadAsStringAsync());
                        throw new Exceptions.SerenityException(response.StatusCode, errorResource.Code);
                    }

                    throw new Exceptions.SerenityException(response.StatusCode);
                }

                var logLink = response.Headers?.Location?.ToString() ?? string.Empty;
                // With no Location header the method falls through and returns null rather than
                // throwing.
                if (!string.IsNullOrEmpty(logLink))
                {
                    return await Client.GetSerenityResourceAsync<SerLog>(logLink, null, ResponseType.JSON, false);
                }
            }
            else
            {
                throw new Exception("Error: Add Log Link was not found");
            }

            return null;
        }

        /// <summary>
        /// Indicates if <see cref="RequestAddLogAsync"/> may be invoked (either directly or indirectly) for this session.
        /// </summary>
        [JsonIgnore]
        public bool HasAddLogPermission => HasPermission(ADD_LOG);

        private bool HasPermission(string permission)
        {
            return Links != null && Links.ContainsKey(permission);
        }
    }
}
