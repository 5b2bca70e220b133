/*
 * Part of SerSystem that holds relation and filter key names, finds a cluster member by host and
 * port, and reads the system's alarm inputs. GetSerAlarmInputsAsync fills in a default query and
 * resolves the alarm inputs link through ActOnOptionalLinkAsync. It passes that link to the
 * private GetSerAlarmInputs, which gathers the pages with RequestPager. Both fetch helpers log any
 * exception and return null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Schema;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Transport;
using Dranetia.Serenity.Utils;
using Functional.Option;
namespace Dranetia.Serenity.Resources
{
    partial class SerSystem : ModifiableResource, ISerSystemInternal
    {
        /// <summary>
        /// Relation names; ALARM_INPUTS is the key this file uses to find the link for reading
        /// alarm inputs.
        /// </summary>
        internal static class LinkKeys
        {
            public const string CLIPS = "/dranetia/rel/clips";
            public const string SITUATIONS = "/dranetia/rel/situations";
            public const string DEVICE = "/dranetia/rel/device";
            public const string DEVICES = "/dranetia/rel/devices";
            public const string DATASOURCES = "/dranetia/rel/data_sources";
            public const string ACCESSPOINTS = "/dranetia/rel/access_points";
            public const string DRAWINGS = "/dranetia/rel/drawings";
            public const string DRIVERS = "/dranetia/rel/drivers";
            public const string EXPORTS = "/dranetia/rel/exports";
            public const string USERS = "/dranetia/rel/users";
            public const string USER = "/dranetia/rel/user";
            public const string DATA_OBJECTS = "/dranetia/rel/data_objects";
            public const string LICENSE = "/dranetia/rel/license";
            public const string BOOKMARKS = "/dranetia/rel/bookmarks";
            public const string MONITORS_REL = "/dranetia/rel/monitors";
            public const string MEMBERS = "/dranetia/rel/members";
            public const string TAGS = "/dranetia/rel/tags";
            public const string DATASTORAGES = "/dranetia/rel/data_storages";
            public const string ROLES = "/dranetia/rel/roles";
            public const string CLUSTER = "/dranetia/rel/cluster";
            public const string NOTIFICATIONS = "/dranetia/rel/notifications";
            public const string SCHEDULES = "/dranetia/rel/schedules";
            public const string TIMETABLES = "/dranetia/rel/timetables";
            public const string CONFIG = "/dranetia/rel/configuration";
            public const string DEVICEASSIGNMENTS = "/dranetia/rel/assignments";
            public const string RULES = "/dranetia/rel/rules";
            public const string RELAY_OUTPUTS = "/dranetia/rel/relay_outputs";
            public const string ALARM_INPUTS = "/dranetia/rel/alarm_inputs";
            public const string MONITORWALLS = "/dranetia/rel/monitor_walls";
            public const string EVENTS = "/dranetia/rel/events";
            public const string ANALYTICSESSIONS = "/dranetia/rel/analytic_sessions";
            public const string FILES = "/dranetia/rel/files";
            public const string REPORT_TEMPLATES = "/dranetia/rel/report_templates";
            public const string REPORTS = "/dranetia/rel/reports";
        }

        internal static class FilterKeys
        {
            public const string SYSTEM_ID = "_system_id";
            public const string COUNT = "count";
        }
        
        /// <summary>
        /// The server query filters only on host, so the port is matched here against the returned
        /// members; null means either no match or a failed request.
        /// </summary>
        private async Task<SerMember> GetMemberByHostAsync(string link, string hostAddress, int hostPort)
        {
            try
            {
                var query = new Dictionary<string, string>
                {
                    {"host", hostAddress }
                };

                var members = (await Client.GetSerenityResourceAsync<SerMembers>(link, query,
                    useCreationLinks: true, getAllItemsFromPaginatedResource: true)).Items;
                return members.FirstOrDefault(item => string.Equals(item.Host, hostAddress) && item.Port == hostPort);
            }
            catch (Exception e)
            {
                // Logged only at debug level and swallowed, so callers cannot tell a failed
                // request from a member that is absent.
                Log.DebugException($"Unable to retrieve member with host address {hostAddress}:{hostPort} from server.", e);
            }

            return null;
        }

        /// <summary>
        /// Retrieve Alarm Inputs for this system.
        /// </summary>
        /// <param name="queryParams">Query parameters.</param>
        /// <param name="pageCallback">Callback that allows for progress reporting/cancellation.</param>
        /// <returns>List of SerAlarmInputs or null.</returns>
        private async Task<SerAlarmInputs> GetSerAlarmInputs(string link, IDictionary<string, string> queryParams, Func<PageData<ISerAlarmInput>, bool> pageCallback)
        {
            try
            {
                // With no callback supplied the lambda yields true for every page, so paging runs
                // to the end.
                var list = await new RequestPager<SerAlarmInput, ISerAlarmInput, SerAlarmInputs>(Client, link,
                    queryParams, true, (pdata) => pageCallback?.Invoke(pdata) ?? true).PageAllData();
                // The gathered items are wrapped in a fresh collection that also carries this
                // system's Client.
                return new SerAlarmInputs
                {
                    Items = list.ToList(),
                    Client = this.Client
                };
            }
            catch (Exception e)
            {
                // Paging stops at the first exception; items already fetched are discarded and
                // null is returned.
                Log.WarnException("Unable to retrieve alarm inputs list from server.", e);
            }
            return null;
        }

        public async Task<ISerAlarmInputs> GetSerAlarmInputsAsync(IDictionary<string, string> queryParams = null, Func<PageData<ISerAlarmInput>, bool> pageCallback = null)
        {
            // The default applies only when queryParams is null. A caller's dictionary replaces it
            // whole, so a caller passing {"count": "10"} gets no embed unless it adds one itself.
            queryParams = queryParams ?? new Dictionary<string, string> {["embed"] = EMBED_DEVICE};            
            var res = await ActOnOptionalLinkAsync(
                LinkKeys.ALARM_INPUTS, link => GetSerAlarmInputs(link, queryParams, pageCallback));
            // When the option holds no value, the caller receives an empty collection rather than
            // null.
            return res.ValueOr(new SerAlarmInputs());

        }

        /// <summary>
        /// The form ISerSystem names; the alarm inputs are always read anew.
        /// </summary>
        public Task<ISerAlarmInputs> GetSerAlarmInputs(bool refresh = false, Func<PageData<ISerAlarmInput>, bool> pageCallback = null, IDictionary<string, string> queryParams = null)
        {
            // The argument order differs from GetSerAlarmInputsAsync, so queryParams and
            // pageCallback are passed in swapped positions; refresh is not used.
            return GetSerAlarmInputsAsync(queryParams, pageCallback);
        }

    }
}
