/*
 * Represents a page of monitors read from the monitors key. It can add a monitor by posting to the
 * collection's add-monitor link. DefaultParams builds an embed query value of
 * {"/dranetia/rel/device":{}} so fetched monitors carry their device.
 */
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    internal class SerMonitors : SerCollectionBase<SerMonitor>
    {
        public static readonly string ADD_MONITOR_REL = @"/dranetia/rel/add_monitor";
        public static readonly string DEVICE_REL = "/dranetia/rel/device";
        public static readonly int DefaultPageSize = 500;

        internal static readonly Dictionary<string, string> DefaultParams = new Dictionary<string, string>()
        {
              { "embed", $@"{{""{DEVICE_REL}"":{{}}}}" }
        };
        
        [JsonProperty(PropertyName = "monitors")]
        public override List<SerMonitor> Items { get; set; }

        public string AddMonitorLink
        {
            // Returns null when Links is null or lacks the add-monitor relation.
            get { return Links?.ContainsKey(ADD_MONITOR_REL) ?? false ? Links[ADD_MONITOR_REL] : null; }
        }

        public System.Threading.Tasks.Task<bool> AddNewMonitor(SerNewMonitor monitor)
        {
            // One completed false task is reused for the null-monitor, missing-link and
            // thrown-exception cases.
            var failedTask = System.Threading.Tasks.Task.FromResult(false);
            if (monitor == null)
            {
                return failedTask;
            }
            var addMonitorLink = AddMonitorLink;
            if (!string.IsNullOrEmpty(addMonitorLink))
            {
                try
                {
                    // The catch only covers exceptions thrown while starting the post; failures
                    // inside the task are handled by this continuation.
                    return Client.PostSerenityResourceAsync(addMonitorLink, monitor).ContinueWith(x =>
                    {
                        if (x.IsFaulted || x.IsCanceled)
                        {
                            return false;
                        }
                        // Only 200 OK and 201 Created count as success; a faulted or cancelled
                        // post yields false.
                        return x.Result.StatusCode == HttpStatusCode.OK || x.Result.StatusCode == HttpStatusCode.Created;
                    });
                }
                catch (System.Exception e)
                {
                    Log.WarnException(e);
                }
            }
            return failedTask;
        }
    }
}
