/*
 * Loads situations, users, time tables, rules, schedules, monitor walls, monitors and analytic
 * sessions for the system root. Most methods resolve a named relation link through
 * ActOnOptionalLinkAsync, read the resource at that link through Client inside the callback, and
 * unwrap the result with ValueOr or ValueOrDefault. Most of them catch and log request failures,
 * returning null or a partial list instead of throwing; the by-id and by-name lookups have no
 * catch of their own. GetSituations and GetAnalyticSessionsAsync walk paged collections by
 * following each page's next link. GetSituationsAsync instead reuses the shared Situations
 * collection, and GetSituationsWithDataSourceIdAsync and GetAllSituationsAsync build on it.
 */
namespace Dranetia.Serenity.Resources
{
    using Dranetia.Phoenix.Common.Extensions;
    using Dranetia.Phoenix.Common.Logging;
    using Dranetia.Phoenix.Common.Paging;
    using Dranetia.Serenity.Interfaces;
    using Dranetia.Serenity.Interfaces.Custom;
    using Dranetia.Serenity.Interfaces.Transport;
    using Dranetia.Serenity.Resources.Custom;
    using Dranetia.Serenity.Resources.Transport;
    using Dranetia.Serenity.Utils;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// This is the class that is used to deal with the root of serenity.
    /// </summary>
    internal partial class SerSystem : ModifiableResource, ISerSystemInternal
    {
        /// <summary>
        /// Gets the situations async.
        /// </summary>
        /// <param name="queryParams">The query parameters.</param>
        /// <param name="forceReload">if set to <c>true</c> [force reload].</param>
        /// <returns></returns>
        public async Task<IList<ISerSituation>> GetSituationsAsync(IDictionary<string, string> queryParams = null, bool forceReload = false)
        {
            // The callback receives the link resolved for the situations relation; the situations
            // gathered below are what ValueOr unwraps.
            return (await ActOnOptionalLinkAsync("/dranetia/rel/situations", async (link) => 
            {
                IList<ISerSituation> situations = null;

                try
                {
                    // The cast reaches the shared collection's QueryParams and LoadAsync. If
                    // Situations is not this concrete type, `as` yields null, the next line throws
                    // into the catch, and situations stays null.
                    var situationsCollection = (Situations as SerAsyncCollection<ISerSituation, SerSituations, SerSituation>);
                    // A caller's true is kept. Otherwise a reload is forced only when
                    // DictionaryEqual reports that the stored query differs from the new one, so
                    // items cached for another query are not handed back.
                    forceReload |= !situationsCollection.QueryParams.DictionaryEqual(queryParams);
                    // The new parameters are stored before loading, so the load uses them and the
                    // next call compares against them.
                    situationsCollection.QueryParams = queryParams;

                    // The collection is loaded first and only then copied with ToList, giving the
                    // caller a new list rather than the shared collection itself.
                    await situationsCollection.LoadAsync(forceReload);
                    situations = situationsCollection.ToList();
                }
                catch (Exception e)
                {
                    // On failure the callback returns null.
                    Log.DebugException("GetSitutationsAsync Failed.", e);
                }

                return situations;
            })).ValueOr(new List<ISerSituation>());
        }

        /// <summary>
        /// Gets a collection of situations.
        /// </summary>
        /// <param name="pageCallback">Callback for each page</param>
        /// <param name="situationType">Situation type.  Set to null to get all situations</param>
        /// <param name="embedNotifications">Embed notifications in response</param>
        /// <param name="sourceDeviceId">Situation device id</param>
        /// <returns></returns>
        public async Task<IList<ISerSituation>> GetSituations(Func<PageData<ISerSituation>, bool> pageCallback = null, string situationType = null, bool embedNotifications = false, string sourceDeviceId = null)
        {
            // Only filters that are supplied become query keys; with every default, the request
            // carries no parameters.
            var queryParams = new Dictionary<string, string>();

            // Only null is skipped here, so an empty situationType is still sent as type="". An
            // empty sourceDeviceId below is skipped.
            if (situationType != null)
            {
                queryParams.Add("type", situationType);
            }
            
            if (!string.IsNullOrEmpty(sourceDeviceId))
            {
                queryParams.Add("source_device_id", sourceDeviceId);
            }

            if (embedNotifications)
            {
                queryParams.Add("embed", EMBED_NOTIFICATIONS);
            }

            return (await ActOnOptionalLinkAsync("/dranetia/rel/situations", async (situationsLink) =>
            {
                // The running total across all pages. Items gathered before an exception are still
                // returned.
                var situations = new List<ISerSituation>();

                try
                {
                    var pageIndex = 0;

                    // The walk ends when there is no usable link: at the last page, after a
                    // repeated next link, or once the callback stops it.
                    while (!string.IsNullOrWhiteSpace(situationsLink))
                    {
                        List<ISerSituation> situationPage = new List<ISerSituation>();

                        // The same query parameters are sent with every page request, including
                        // the next links.
                        var situationsreceived = await Client.GetSerenityResourceAsync<SerSituations>(situationsLink, queryParams);
                        // Each page's items go into both lists: situations accumulates every page,
                        // while situationPage holds only this page for the callback.
                        situations.AddRange(situationsreceived.Items);
                        situationPage.AddRange(situationsreceived.Items);

                        // Moves on only when a header exists and its next link differs from the
                        // current one. For example, if page "A" names "B", the walk continues with
                        // "B"; if "B" names "B" again, the link becomes null and the loop stops
                        // instead of repeating.
                        situationsLink = situationsreceived.CollectionHeader != null &&
                                        situationsreceived.CollectionHeader.NextLink != situationsLink ?
                                        situationsreceived.CollectionHeader.NextLink :
                                        null;

                        
                        if (pageCallback != null)
                        {
                            // PageData gets this page, the running count, the server's total (null
                            // without a header) and the next link (null on the last page). With
                            // pages of 50, the second call reports a count of 100.
                            var pageData = new PageData<ISerSituation>(situationPage, situations.Count, situationsreceived.CollectionHeader?.TotalItems, situationsLink);

                            // A callback returning false stops further requests; everything
                            // fetched so far is still returned.
                            if (!pageCallback(pageData))
                            {
                                break;
                            }
                        }

                        pageIndex++;
                    }
                }
                catch (Exception e)
                {
                    // Failures are only logged, so the caller gets the pages gathered before the
                    // error.
                    Log.DebugException("Unable to retrieve situation list from server.", e);
                }

                return situations;
            })).ValueOr(new List<ISerSituation>());
        }

        /// <summary>
        ///     Gets the situations asynchronous.
        /// </summary>
        /// <returns>
        ///     Situations
        /// </returns>
        [Obsolete("Use GetSituations instead")]
        public async Task<ISerSituations> GetSerSituationsAsync(int pageSize = 0)
        {
            // Returns one collection resource rather than a list, with no paging walk.
            return (await ActOnOptionalLinkAsync("/dranetia/rel/situations", async (link) =>
            {
                try
                {
                    var queryParams = new Dictionary<string, string>();
                    // pageSize is sent as the count parameter; the default 0 is sent as "0".
                    queryParams.Add("count", Convert.ToString(pageSize));
                    return await Client.GetSerenityResourceAsync<SerSituations>(link, queryParams);
                }
                catch (Exception e)
                {
                    Log.Error("Error retrieving situations", e);
                }

                // Reached only after a logged failure, making ValueOrDefault yield null.
                return null;
            })).ValueOrDefault;
        }

        /// <summary>
        ///     Gets the situations asynchronous with has property data source id.
        /// </summary>
        /// <returns>
        ///     Situations
        /// </returns>
        public async Task<IList<ISerSituation>> GetSituationsWithDataSourceIdAsync(bool forceReload = false)
        {
            // Both queries go through GetSituationsAsync and the shared Situations collection.
            // Because their parameters differ, the second call reloads that collection, while the
            // first result is kept as its own copied list.
            IList<ISerSituation> situationsWithDataSourceId = null;
            try
            {
                var queryParams = new Dictionary<string, string>();
                // First query: situations that have the data_source_id property.
                queryParams.Add("has_property", "data_source_id");

                situationsWithDataSourceId = await this.GetSituationsAsync(queryParams, forceReload);

                queryParams = new Dictionary<string, string>();
                queryParams.Add(SerConstants.ADVANCED_FILTER, "(type likei 'external')"); //get external situations only

                // The check below reads EmbeddedResources, and this embed parameter asks the
                // server to include the resources relation in the response.
                queryParams.Add("embed", "{\"/dranetia/rel/resources\":{}}"); //embed resources

                // The null check below covers the case where this second load failed and returned
                // null.
                var situations = await this.GetSituationsAsync(queryParams, forceReload);
                if (situations != null)
                {
                    foreach (ISerSituation situation in situations)
                    {

                        // Only external situations with at least one embedded resource are
                        // appended; null or empty resource lists are skipped.
                        if (situation.EmbeddedResources != null && situation.EmbeddedResources.Any())
                        {
                            situationsWithDataSourceId.Add(situation);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Returns whatever was assigned before the failure, so the result can be the first
                // query's list alone.
                Log.DebugException("Get has_property dataSource_id situations failed.", e);
            }

            return situationsWithDataSourceId;
        }

        /// <summary>
        /// Gets all Situations Parent Situation Type
        /// </summary>
        /// <returns>List of all Situations Parent Situation Type</returns>
        public async Task<IList<string>> GetAllSituationsAsync()
        {
            // Uses the shared collection with no parameters, so a previous filtered call makes
            // this one reload.
            var situations = await this.GetSituationsAsync();
            // Yields one entry per situation, in the order returned, so repeated types appear more
            // than once.
            return situations.Select(situation => situation.SituationType).ToList();
        }

        /// <summary>
        ///     Gets all currently known users on the system.
        /// </summary>
        /// <returns>
        ///     All users in serenity.
        /// </returns>
        public async Task<List<ISerUser>> GetUsersAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/users", async (link) =>
            {
                List<ISerUser> result = null;

                try
                {
                    // A fresh collection is built for each call rather than a shared one.
                    IAsyncCollection<ISerUser> newUsersCollection = new SerAsyncCollection<ISerUser, SerUsers, SerUser>(Client, link);
                    // Whether to reload is taken from whether the shared Situations collection is
                    // loaded, not from a caller argument.
                    await newUsersCollection.LoadAsync(Situations.IsLoaded);
                    result = newUsersCollection.ToList();
                }
                catch (Exception e)
                {
                    Log.DebugException("Unable to retrieve users list from server.", e);
                }

                return result;
            })).ValueOr(new List<ISerUser>());
        }

        /// <summary>
        ///     Gets the time tables asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<ISerTimeTables> GetTimeTablesAsync()
        {
            // Returns the whole time-table collection resource, with no query parameters.
            return (await ActOnOptionalLinkAsync("/dranetia/rel/timetables", async (link) =>
            {
                try
                {
                    // On failure the catch logs and the callback returns null.
                    return await Client.GetSerenityResourceAsync<SerTimeTables>(link);
                }
                catch (Exception e)
                {
                    Log.DebugException("Unable to retrieve timetables list from server.", e);
                }

                return null;
            })).ValueOrDefault;
        }

        /// <summary>
        ///     Gets the rules asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<ISerRules> GetRulesAsync()
        {
            // Returns the rules collection resource as one request, with no paging walk.
            return (await ActOnOptionalLinkAsync("/dranetia/rel/rules", async (link) =>
            {
                try
                {
                    return await Client.GetSerenityResourceAsync<SerRules>(link);
                }
                catch (Exception e)
                {
                    Log.DebugException("Unable to retrieve rules list from server.", e);
                }
                return null;
            })).ValueOrDefault;
        }

        /// <summary>
        ///     Gets the ser monitors asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<ISerMonitor> GetSerMonitorAsync(string id)
        {
            // Delegates straight to MonitorManager with no link lookup and no catch, so its
            // failures reach the caller.
            return await MonitorManager.GetMonitorByIdAsync(id);
        }

        /// <summary>
        ///     Gets the monitor walls asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<ISerMonitorWalls> GetMonitorWallsAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/monitor_walls", async (link) =>
            {
                try
                {
                    // Asks the server to embed the monitors relation, so each wall comes back with
                    // its monitors.
                    var queryParams = new Dictionary<string, string>()
                    {
                        {"embed", "{\"/dranetia/rel/monitors\":{}}"}
                    };

                    return await Client.GetSerenityResourceAsync<SerMonitorWalls>(link, queryParams);
                }
                catch (Exception e)
                {
                    Log.DebugException("Unable to retrieve monitor walls list from server.", e);
                }
                return null;
            })).ValueOrDefault;
        }

        /// <summary>
        ///     Gets the monitor wall by id asynchronous.
        /// </summary>
        /// <param name="monitorWallId">The monitor wall id.</param>
        /// <returns></returns>
        public async Task<ISerMonitorWall> GetMonitorWallByIdAsync(string monitorWallId)
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/monitor_walls", async (link) =>
            {
                // There is no catch here, so a failed request is not logged by this method.
                var queryParams = new Dictionary<string, string>()
                {
                    {"embed", "{\"" + DranetiaRelations.MONITOR_WALL + "\":{}}"}
                };

                // The wall's URL is the collection link plus "/" plus the id; a link
                // ".../monitor_walls" and id "7" give ".../monitor_walls/7".
                return await Client.GetSerenityResourceAsync<SerMonitorWall>($"{link}/{monitorWallId}", queryParams);
            })).ValueOrDefault;
        }

        /// <summary>
        ///     Gets the analytic sessions asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<List<ISerAnalyticSession>> GetAnalyticSessionsAsync(string deviceId = null, string dataSourceId = null)
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/analytic_sessions", async (link) =>
            {
                var analyticSessionsList = new List<ISerAnalyticSession>();
                try
                {
                    // Embeds each session's device, data source and analytic config in the
                    // response, so the config wiring below has objects to work on.
                    var queryParams = new Dictionary<string, string>()
                    {
                        {"embed", "{\"/dranetia/rel/device\":{},\"/dranetia/rel/data_source\":{},\"/dranetia/rel/analytic_config\":{}}"}
                    };

                    // Empty or null filters are left out of the query.
                    if(!string.IsNullOrEmpty(deviceId))
                        queryParams.Add("device_id", deviceId);


                    if(!string.IsNullOrEmpty(dataSourceId))
                        queryParams.Add("data_source_id", dataSourceId);

                    // Follows next links the same way GetSituations does and stops when a next
                    // link repeats the current one.
                    while (!string.IsNullOrWhiteSpace(link))
                    {
                        var analyticSessions = await Client.GetSerenityResourceAsync<SerAnalyticSessions>(link, queryParams);

                        // A page without a session list adds nothing, but the walk still moves to
                        // its next link.
                        if (analyticSessions.AnalyticSessions != null)
                        {
                            foreach(var analyticSession in analyticSessions.AnalyticSessions)
                            {
                                // Concrete configs are handed this system's Client so they carry
                                // it for their own requests.
                                var serAnalyticConfig = analyticSession.SerAnalyticConfig as SerAnalyticConfig;
                                if (serAnalyticConfig != null)
                                {
                                    serAnalyticConfig.Client = this.Client;
                                }

                                // A session whose config is not the concrete type skips the
                                // behavior wiring, but it is still added with its page below.
                                if (serAnalyticConfig == null)
                                    continue;

                                var analyticBehaviors = serAnalyticConfig.AnalyticBehaviors;
                                // Each non-null behavior is cast to the concrete type. Any other
                                // type makes the cast throw, ending in the catch with only the
                                // pages already added.
                                foreach(var analyticBehavior in analyticBehaviors)
                                {
                                    if (analyticBehavior != null)
                                        ((SerAnalyticBehavior)analyticBehavior).Client = this.Client;
                                }
                            }
                            // The whole page is added after wiring, so a failure during wiring
                            // leaves this page out.
                            analyticSessionsList.AddRange(analyticSessions.AnalyticSessions);
                        }

                        // The same next-link rule as GetSituations: move on only when the link
                        // differs from the current one.
                        link = analyticSessions.CollectionHeader != null &&
                                    analyticSessions.CollectionHeader.NextLink != link ?
                                    analyticSessions.CollectionHeader.NextLink :
                                    null;
                    }
                }
                catch (Exception e)
                {
                    Log.DebugException("Unable to retrieve analytic sessions list from server.", e);
                }

                // Holds every fully processed page, even after a logged failure.
                return analyticSessionsList;
            })).ValueOr(new List<ISerAnalyticSession>());
        }

        /// <summary>
        ///     Gets analytic session using its id asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<ISerAnalyticSession> GetAnalyticSessionByIdAsync(string analyticSessionId)
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/analytic_sessions", async (link) =>
            {
                // The session URL is the collection link plus "/" plus the id. There is no catch
                // here.
                return await Client.GetSerenityResourceAsync<SerAnalyticSession>($"{link}/{analyticSessionId}");
            })).ValueOrDefault;
        }

        /// <summary>
        ///     Gets the rule at resource by id asynchronous.
        /// </summary>
        /// <param name="ruleId">The Rule Identifier.</param>
        /// <returns>
        ///     The associated rule
        /// </returns>
        public async Task<ISerRule> GetRuleByIdAsync(string ruleId)
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/rules", async (link) =>
            {
                // The rule URL is the rules link plus "/" plus the id. Exceptions are not caught
                // in this method.
                return await Client.GetSerenityResourceAsync<SerRule>($"{link}/{ruleId}");
            })).ValueOrDefault;
        }

        /// <summary>
        ///     Gets the schedules asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<ISerSchedules> GetSchedulesAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/schedules", async (link) =>
            {
                try
                {
                    // Returns the schedules collection resource; on failure it logs and yields
                    // null.
                    return await Client.GetSerenityResourceAsync<SerSchedules>(link);
                }
                catch (Exception e)
                {
                    Log.DebugException("Unable to retrieve schedules list from server.", e);
                }
                return null;
            })).ValueOrDefault;
        }
        
        /// <summary>
        ///     Gets the Ser users asynchronous.
        /// </summary>
        /// <returns>Ser Users List</returns>
        public async Task<ISerUsers> GetSerUsersAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/users", async (usersLink) =>
            {
                try
                {
                    var queryParams = new Dictionary<string, string>();
                    // Sends count=0, like the other *LinksAsync methods, and returns the
                    // collection resource itself rather than a list of users.
                    queryParams.Add("count", Convert.ToString(0));
                    return await Client.GetSerenityResourceAsync<SerUsers>(usersLink, queryParams);
                }
                catch (Exception e)
                {
                    // Any failure in the request leads here and ends in null.
                    Log.DebugException("User does not have permission to add user.", e);
                }

                return null;
            })).ValueOrDefault;
        }

        /// <summary>
        ///     Gets the user matching the specified user name passed asynchronous.
        /// </summary>
        /// <param name="userName"> Name of the user.</param>
        /// <param name="includeRoleDetails"> Include role details.</param>
        /// <returns>
        ///     User
        /// </returns>
        public async Task<ISerUser> GetUsersByNameAsync(string userName, bool includeRoleDetails = false)
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/users", async (link) =>
            {
                try
                {
                    // The name is sent as given, with no trimming or escaping.
                    var queryParams = new Dictionary<string, string>() { { "name", userName } };
                    // The embed value is built piece by piece. Without roles it is
                    // {"/dranetia/rel/account":{}}; with roles it becomes
                    // {"/dranetia/rel/account":{}, "/dranetia/rel/roles":{}}.
                    queryParams["embed"] = "{\"/dranetia/rel/account\":{}";

                    if(includeRoleDetails)
                    {
                        queryParams["embed"] += ", \"/dranetia/rel/roles\":{}";
                    }

                    // The closing brace is appended last, so both branches end up as complete
                    // JSON.
                    queryParams["embed"] += "}";

                    // Only the first matching user is returned, or null when the server returns
                    // none.
                    return (await this.Client.GetSerenityResourceAsync<SerUsers>(link, queryParams)).Items.Cast<ISerUser>().ToList().FirstOrDefault();
                }
                catch (Exception e)
                {
                    Log.DebugException("Unable to retrieve device list from server.", e);
                }
                return null;
            })).ValueOrDefault;
        }

        /// <summary>
        /// Gets the schedule by name asynchronous.
        /// </summary>
        /// <param name="scheduleName">Name of the schedule.</param>
        /// <param name="scheduleId">Schedule id, if its null will be ignored (hence login not on query) </param>
        /// <returns>
        /// Schedule
        /// </returns>
        public async Task<ISerSchedule> GetScheduleByNameAsync(string scheduleName, string scheduleId)
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/schedules", async (link) =>
            {
                // The name value is prefixed with "= ", so "Night" is sent as "= Night".
                var queryParams = new Dictionary<string, string>() { { "name", $"= {scheduleName}" } };
                // Only null is skipped, so an empty scheduleId is still sent.
                if (scheduleId != null)
                    queryParams.Add("schedule_id", scheduleId); //limit to single schedule returned

                // The response is read as a single SerSchedule rather than a collection. There is
                // no catch.
                return await Client.GetSerenityResourceAsync<SerSchedule>(link, queryParams);
            })).ValueOrDefault;
        }

        /// <summary>
        ///     Gets the time table by identifier asynchronous.
        /// </summary>
        /// <param name="timeTableId">The time table id.</param>
        /// <returns></returns>
        public async Task<ISerTimeTable> GetTimeTableByIdAsync(string timeTableId)
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/timetables", async (link) =>
            {
                // The time table URL is the collection link plus "/" plus the id; failures are not
                // caught here.
                return await Client.GetSerenityResourceAsync<SerTimeTable>($"{link}/{timeTableId}");
            })).ValueOrDefault;
        }

        /// <summary>
        ///     Gets the schedules asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<ISerSchedules> GetSchedulesLinksAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/schedules", async (schedulesLink) =>
            {
                try
                {
                    var queryParams = new Dictionary<string, string>();
                    queryParams.Add("count", Convert.ToString(0));
                    // Sends count=0 and returns the schedules collection resource, or null after a
                    // logged failure.
                    return await Client.GetSerenityResourceAsync<SerSchedules>(schedulesLink, queryParams);
                }
                catch (Exception e)
                {
                    Log.DebugException("Unable to retrieve schedules from the server.", e);
                }

                return null;
            })).ValueOrDefault;
        }

        /// <summary>
        ///     Gets the time tables links asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<ISerTimeTables> GetTimeTablesLinksAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/timetables", async (timetablesLink) =>
            {
                try
                {
                    var queryParams = new Dictionary<string, string>();
                    queryParams.Add("count", Convert.ToString(0));
                    // Same pattern for time tables: count=0, collection resource, null on a logged
                    // failure.
                    return await Client.GetSerenityResourceAsync<SerTimeTables>(timetablesLink, queryParams);
                }
                catch (Exception e)
                {
                    Log.DebugException("Unable to retrieve timetables from the server.", e);
                }

                return null;
            })).ValueOrDefault;
        }

        /// <summary>
        ///     Gets the rules asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<ISerRules> GetRulesLinksAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/rules", async (rulesLink) =>
            {
                try
                {
                    var queryParams = new Dictionary<string, string>();
                    queryParams.Add("count", Convert.ToString(0));
                    // Same pattern for rules: count=0, with a failure logged and turned into null.
                    return await Client.GetSerenityResourceAsync<SerRules>(rulesLink, queryParams);
                }
                catch (Exception e)
                {
                    Log.DebugException("Unable to retrieve rules from the server.", e);
                }

                return null;
            })).ValueOrDefault;
        }

        /// <summary>
        ///     Gets the monitor walls asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<ISerMonitorWalls> GetMonitorWallsLinksAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/monitor_walls", async (monitorWallsLink) =>
            {
                try
                {
                    var queryParams = new Dictionary<string, string>();
                    queryParams.Add("count", Convert.ToString(0));
                    // Same count=0 request for monitor walls, but without the monitors embed that
                    // GetMonitorWallsAsync adds.
                    return await Client.GetSerenityResourceAsync<SerMonitorWalls>(monitorWallsLink, queryParams);
                }
                catch (Exception e)
                {
                    Log.DebugException("Unable to retrieve monitor walls from the server.", e);
                }

                return null;
            })).ValueOrDefault;
        }

        /// <summary>
        ///     Gets the analytic sessions asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<ISerAnalyticSessions> GetAnalyticSessionsLinksAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/analytic_sessions", async (analyticSessionsLink) =>
            {
                try
                {
                    var queryParams = new Dictionary<string, string>();
                    queryParams.Add("count", Convert.ToString(0));
                    // Same count=0 request for analytic sessions, without the embeds or the Client
                    // wiring that GetAnalyticSessionsAsync performs.
                    return await Client.GetSerenityResourceAsync<SerAnalyticSessions>(analyticSessionsLink, queryParams);
                }
                catch (Exception e)
                {
                    Log.DebugException("Unable to retrieve analytic sessions from the server.", e);
                }

                return null;
            })).ValueOrDefault;
        }
    }
}
