/*
 * Represents one schedule and runs its server-side operations through the links returned with it:
 * adding schedule triggers, listing linked data sources with their devices embedded, and linking
 * or unlinking data sources by id. Each operation resolves its link key with
 * ActOnOptionalLinkAsync and makes one HTTP call inside a callback that logs exceptions and
 * swallows them. The callback's result is then unwrapped with ValueOrDefault. Saving sends only
 * the name and the all-data-sources flag, and a client change is passed down to the schedule's
 * triggers.
 */
using Newtonsoft.Json;
using static Dranetia.Phoenix.Common.Extensions.CollectionExtensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Resources.Custom;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A single schedule.
    /// </summary>
    internal class SerSchedule : ModifiableResource, ISerSchedule
    {
        /// <summary>
        /// Relation keys looked up in the schedule's Links. LINK, UNLINK and RESOURCES name the
        /// endpoints for the data-source methods, and DEVICE is used only inside the embed query.
        /// </summary>
        private static class LinkKeys
        {
            public const string ADD_SCHEDULE_TRIGGER = "/dranetia/rel/add_schedule_trigger";
            public const string LINK = "/dranetia/rel/link";
            public const string UNLINK = "/dranetia/rel/unlink";
            public const string RESOURCES = "/dranetia/rel/resources";
            public const string DEVICE = "/dranetia/rel/device";
        }

        /// <summary>
        /// Action to perform with the schedule.
        /// </summary>
        [JsonProperty(PropertyName = "action")]
        public string Action { get; set; }

        /// <summary>
        /// The schedule id.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// The schedule name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Whether all data sources are linked to the schedule.
        /// </summary>
        [JsonProperty(PropertyName = "all_data_sources")]
        public bool AllDataSources { get; set; }

        /// <summary>
        /// The schedule triggers linked to the schedule.
        /// </summary>
        [JsonProperty(PropertyName = "schedule_triggers")]
        public IList<ISerScheduleTrigger> ScheduleTriggers { get; set; }

        /// <summary>
        /// Create a new SerScheduleTrigger resource.
        /// </summary>
        /// <param name="trigger">The schedule trigger to be created.</param>
        /// <returns>True if it is created in the system.</returns>
        public async Task<bool> CreateNewScheduleTrigger(ISerNewScheduleTrigger trigger)
        {
            // The result is the POST's success status. Any exception, including one from the POST
            // itself, is logged and yields false.
            return (await ActOnOptionalLinkAsync(LinkKeys.ADD_SCHEDULE_TRIGGER, async (link) =>
            {
                var success = false;
                try
                {
                    var response =
                        await Client.PostSerenityResourceAsync(link, trigger, true, null, autoCorrectContent: true);
                    success = response.IsSuccessStatusCode;
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to create a new schedule trigger.", ex);
                }

                return success;
            })).ValueOrDefault;
        }

        protected override object GetEditResource()
        {
            // Only the name and the all-data-sources flag go into the edit body, so
            // ScheduleTriggers and Action are not sent when the schedule is saved.
            return new SerEditScheduleRequest(Name, AllDataSources);
        }

        public async Task<IList<ISerDataSource>> GetLinkedDataSources()
        {
            return (
                    await ActOnOptionalLinkAsync(LinkKeys.RESOURCES, async (link) =>
                  {
                      // Created before the request, so an exception in the request or while
                      // reading its items is logged and the list is still returned rather than
                      // null.
                      var linkedDataSources = new List<ISerDataSource>();
                      try
                      {
                          IDictionary<string, string> query = new Dictionary<string, string>();
                          // Asks the server to embed each resource's device, sent as a JSON object
                          // keyed by the device relation, e.g. {"/dranetia/rel/device":{}}.
                          query.Add("embed", "{\"" + LinkKeys.DEVICE + "\":{}}");
                          var response = await Client.GetSerenityResourceAsync<SerScheduleResources>(link, query);

                          // Copies each deserialized SerDataSource into the interface-typed result
                          // list.
                          response.Items.ForEach(resource =>
                          {
                              linkedDataSources.Add(resource);
                          });
                      }
                      catch (Exception ex)
                      {
                          Log.DebugException("Failed to get linked datasources  from system.", ex);
                      }

                      return linkedDataSources;
                  })
                  ).ValueOrDefault;
        }

        public async Task<bool> LinkDataSource(List<string> dataSources)
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.LINK, async (link) =>
            {
                var success = false;
                try
                {
                    // Every id is wrapped as a resource reference of type DataSource, so ["a","b"]
                    // posts two refs. An empty list posts an empty Value, and a null list throws
                    // into the catch and returns false.
                    var dataSourceRequest = new SerResourceRefs();
                    dataSourceRequest.Value = new List<SerResourceRef>();
                    foreach (string dataSource in dataSources)
                    {
                        var serResourceRef = new SerResourceRef(dataSource, "DataSource");
                        dataSourceRequest.Value.Add(serResourceRef);
                    }

                    // Success follows only the HTTP status code; the response body is not read.
                    var response = await Client.PostSerenityResourceAsync(link, dataSourceRequest, true, null, autoCorrectContent: true);
                    success = response.IsSuccessStatusCode;
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to link the data source to the schedule.", ex);
                }

                return success;
            })).ValueOrDefault;
        }

        public async Task<bool> UnLinkDataSource(List<string> dataSources)
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.UNLINK, async (link) =>
            {
                var success = false;
                try
                {
                    // Builds the same DataSource reference body as LinkDataSource; only the target
                    // link differs.
                    var dataSourceRequest = new SerResourceRefs();
                    dataSourceRequest.Value = new List<SerResourceRef>();
                    foreach (string dataSource in dataSources)
                    {
                        var serResourceRef = new SerResourceRef(dataSource, "DataSource");
                        dataSourceRequest.Value.Add(serResourceRef);
                    }

                    var response = await Client.PostSerenityResourceAsync(link, dataSourceRequest, true, null, autoCorrectContent: true);
                    success = response.IsSuccessStatusCode;
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to unlink the data source from the schedule.", ex);
                }

                return success;
            })).ValueOrDefault;
        }

        /// <summary>
        /// Runs the base handling first, then copies the new Client onto each trigger that is a
        /// SerScheduleTrigger, so those triggers use the same client as the schedule.
        /// </summary>
        protected override void ClientChanged()
        {
            base.ClientChanged();

            ScheduleTriggers.OfType<SerScheduleTrigger>().ForEach(t => t.Client = Client);
        }

        /// <summary>
        /// Maps an embedded collection stored under the resources relation key to a
        /// SerScheduleResources.
        /// </summary>
        internal class SerEmbeddedResource : SerResourceBase
        {
            [JsonProperty(PropertyName = LinkKeys.RESOURCES)]
            public SerScheduleResources Resources { get; set; }
        }

        /// <summary>
        /// Collection type returned by the resources call; its items are read from the "resources"
        /// JSON field.
        /// </summary>
        internal class SerScheduleResources : SerCollectionBase<SerDataSource>
        {
            [JsonProperty(PropertyName = "resources")]
            public override List<SerDataSource> Items { get; set; }
        }
    }
}
