using Functional.Option;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Phoenix.Common.Analytics;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using System;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A Serenity Resource representing an object line counter analytic.
    /// </summary>
    public class SerObjectLineCounter : SerResourceBase, ISerObjectLineCounter, ICounterAnalytic
    {
        /// <summary>
        /// The endpoint of the rule line.
        /// </summary>
        [JsonProperty(PropertyName = "end_point")]
        public SerPoint EndPoint { get; set; }
        /// <summary>
        /// The time interval in seconds, during which successive objects will be aggregated to produce an event.
        /// Nullable.
        /// </summary>
        [JsonProperty(PropertyName = "event_window_secs")]
        public int? EventWindowSecs { get; set; }
        /// <summary>
        /// The user-supplied label displayed with the EventCount for the left direction.
        /// </summary>
        [JsonProperty(PropertyName = "left_count_label")]
        public string LeftCountLabel { get; set; }
        /// <summary>
        /// The line Counter Analytic type.
        /// Nullable.
        /// </summary>
        [JsonProperty(PropertyName = "line_counter_type")]
        public LineCounterType? LineCounterType { get; set; }
        /// <summary>
        /// The maximum number of objects to count within the event window, if left count or right count reaches then threshold, an alert will be triggered.
        /// Nullable.
        /// </summary>
        [JsonProperty(PropertyName = "max_count_threshold")]
        public int? MaxCountThreshold { get; set; }
        /// <summary>
        /// The user-supplied label displayed with the EventCount for the right direction.
        /// </summary>
        [JsonProperty(PropertyName = "right_count_label")]
        public string RightCountLabel { get; set; }
        /// <summary>
        /// The start point of the rule line.
        /// </summary>
        [JsonProperty(PropertyName = "start_point")]
        public SerPoint StartPoint { get; set; }
        /// <summary>
        /// Specifies whether the analytic creates events to report count thresholds.
        /// </summary>
        [JsonProperty("events_enabled")]
        public bool EventsEnabled { get; set; }
        /// <summary>
        /// Creates a new instance of the <see cref="SerObjectLineCounter"/> class.
        /// </summary>
        public SerObjectLineCounter()
        {
            // Every instance carries this type tag so the server and the converter below can
            // identify the resource.
            Type = "ObjectLineCounter";
        }
        /// <summary>
        /// Indicates if <see cref="ResetCount"/> may be invoked (either directly or indirectly) for this session.
        /// </summary>
        public bool HasResetCountPermission => HasPermission(LinkKeys.RESET);

        private bool HasPermission(string permission)
        {
            // Links can be null on a resource that was built locally, so a null check comes before
            // the lookup.
            return Links != null && Links.ContainsKey(permission);
        }

        /// <summary>
        /// Resets the current object count. The change may not be instant.
        /// A change in state, which may trigger the generation of object line counter events and
        /// alarms, will only occur when subsequent behavior processing cycles take place.
        /// </summary>
        /// <returns><see langword="true"/> on success; <see langword="false"/> otherwise.</returns>
        public async Task<bool> ResetCount()
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.RESET, async link =>
            {
                try
                {
                    // The body is empty because the link alone names the action. The POST carries
                    // no counter state.
                    var response = await Client.PostSerenityResourceAsync<string>(link, string.Empty);
                    return response.IsSuccessStatusCode;
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and turned into false, so ResetCount never throws for
                    // a transport failure.
                    Log.Error("Failed to reset line counter.", ex);
                }

                return false;
            })).ValueOr(false);
        }

        internal static class LinkKeys
        {
            public const string RESET = "/dranetia/rel/reset";
        }
    }

    /// <summary>
    /// Lets Json.NET deserialize the ISerObjectLineCounter property on behaviors by creating this
    /// concrete class.
    /// </summary>
    class SerObjectLineCounterConverter : CustomCreationConverter<ISerObjectLineCounter>
    {
        public override ISerObjectLineCounter Create(Type objectType)
        {
            return new SerObjectLineCounter();
        }
    }
}
