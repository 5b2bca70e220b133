/*
 * Wraps the server's timetable list and creates timetables through the add-timetable link,
 * returning the new id. The POST reports success by status code, and the id then comes from
 * reading the created timetable at the Location header. The presence of the add link in Links also
 * drives HasAddTimeTablePermission.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A collection of timetables.
    /// </summary>
    internal class SerTimeTables : SerCollectionBase<SerTimeTable>, ISerTimeTables
    {
        public SerTimeTables()
        {

        }
        internal static class LinkKeys
        {
            public const string ADD_TIMETABLE = "/dranetia/rel/add_timetable";
            public const string DELETE_TIMETABLE = "/dranetia/rel/delete";
        }

        [JsonProperty(PropertyName = "timetables")]
        public override List<SerTimeTable> Items { get; set; }

        /// <summary>
        /// A fresh list on every read, empty when Items is null; changes made to it do not reach
        /// Items.
        /// </summary>
        public IList<ISerTimeTable> TimeTables => (Items ?? new List<SerTimeTable>()).Cast<ISerTimeTable>().ToList();

        public ISerNewTimeTable GetSerNewTimeTable()
        {
            return new SerNewTimeTable();
        }

        public async Task<string> CreateNewTimeTable(ISerNewTimeTable timeTable)
        {
            // Stays null unless the POST succeeds, a Location header is present and the read-back
            // returns a timetable. Unlike CreateNewRule, a failure yields null rather than an
            // empty string.
            string newTimeTableId = null;

            await ActOnOptionalLinkAsync(LinkKeys.ADD_TIMETABLE, async (link) =>
            {
                bool success = false;
                try
                {
                    var response = await Client.PostSerenityResourceAsync(link, timeTable, true, null, autoCorrectContent: true);
                    success = response.IsSuccessStatusCode;
                    if (success)
                    {
                        var locationHeaderValue = response.Headers?.Location?.ToString() ?? string.Empty;
                        if (!string.IsNullOrEmpty(locationHeaderValue))
                        {
                            var newTimeTable = await Client.GetSerenityResourceAsync<SerTimeTable>(locationHeaderValue);
                            newTimeTableId  =newTimeTable?.Id;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to create a new timetable.", ex);
                }

                // The caller ignores this success flag and reports the outcome only through
                // newTimeTableId.
                return success;
            });

            return newTimeTableId;
        }
        public bool HasAddTimeTablePermission
        {
            get => HasPermission(LinkKeys.ADD_TIMETABLE);
        }

        /// <summary>
        /// Permission means the link key is present in Links; a null Links gives false.
        /// </summary>
        private bool HasPermission(string permission)
        {
            if (Links != null && Links.ContainsKey(permission))
            {
                return true;
            }

            return false;
        }
    }
}
