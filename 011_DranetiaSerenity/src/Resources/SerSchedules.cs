/*
 * Wraps the server's schedule list together with the event names it offers, and creates new
 * schedules through the add-schedule link. After a successful POST, the created schedule is
 * fetched from the Location header and its id is written back onto the request object passed in.
 * Callers therefore read the new id from NewScheduleId, while the return value only reports
 * whether the POST succeeded.
 */
using Newtonsoft.Json;
using static Dranetia.Phoenix.Common.Extensions.CollectionExtensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A collection of schedules.
    /// </summary>
    internal class SerSchedules : SerCollectionBase<SerSchedule>, ISerSchedules
    {
        internal static class LinkKeys
        {
            public const string ADD_SCHEDULE = "/dranetia/rel/add_schedule";
            public const string LINK_RESOURCES = "/dranetia/rel/link";
            public const string DELETE_SCHEDULE = "/dranetia/rel/delete";
            public const string UNLINK_RESOURCE = "/dranetia/rel/unlink";
            public const string RESOURCE = "/dranetia/rel/resources";
        }

        /// <summary>
        /// Gets or sets the available schedule events.
        /// </summary>
        [JsonProperty(PropertyName = "available_events")]
        public IList<string> AvailableEvents { get; set; }

        [JsonProperty(PropertyName = "schedules")]
        public override List<SerSchedule> Items { get; set; }

        /// <summary>
        /// A new list on every read; a null Items yields an empty one.
        /// </summary>
        public IList<ISerSchedule> Schedules => (Items ?? new List<SerSchedule>()).Cast<ISerSchedule>().ToList();

        public async Task<bool> CreateNewSchedule(ISerNewSchedule schedule)
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.ADD_SCHEDULE, async (link) =>
            {
                var success = false;
                try
                {
                    var response = await Client.PostSerenityResourceAsync(link, schedule, true, null, autoCorrectContent: true);
                    success = response.IsSuccessStatusCode;
                    if (success)
                    {
                        // A missing Location header leaves NewScheduleId unset while the result is
                        // still true.
                        var locationHeaderValue = response.Headers?.Location?.ToString() ?? string.Empty;
                        if (!string.IsNullOrEmpty(locationHeaderValue))
                        {
                            var newSchedule =
                                await Client.GetSerenityResourceAsync<SerSchedule>(locationHeaderValue,
                                    null);
                            // success is already true at this point, so an error while fetching
                            // the created schedule is logged and the method still returns true
                            // without setting NewScheduleId.
                            schedule.NewScheduleId = newSchedule.Id;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to create a new schedule.", ex);
                }

                return success;
            })).ValueOrDefault;
        }

        public bool HasAddSchedulePermission
        {
            get => HasPermission(LinkKeys.ADD_SCHEDULE);
        }

        /// <summary>
        /// The presence of the link key in Links is treated as permission; a null Links gives
        /// false.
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
