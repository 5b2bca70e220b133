/*
 * Fetches the server's file list and looks up single server resources by id or name for this
 * partial SerSystem class. The two public methods go through ActOnOptionalLinkAsync with the
 * "/dranetia/rel/files" relation and turn the outcome into a list or a nullable resource. Each
 * private helper sends one query with a filter to a given link, picks the matching item from the
 * returned collection, and for some types gives this system's Client to nested objects. Failures
 * of each server request are caught and logged, and the method returns null, false or an empty
 * list instead of throwing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Paging;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Transport;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// An implementation of the Serenity System API.
    /// </summary>
    internal partial class SerSystem : ModifiableResource, ISerSystemInternal
    {
        /// <inheritdoc />
        public async Task<IList<ISerFile>> GetFilesAsync(string nameFilter = null)
        {
            // ValueOr replaces a missing value with a new empty list. A failure caught inside the
            // lambda makes it return null as its result.
            return (await ActOnOptionalLinkAsync("/dranetia/rel/files", async (link) =>
            {
                List<ISerFile> result = null;
                try
                {
                    IAsyncCollection<ISerFile> serFiles;
                    // Only a null filter leaves out the "filename" query item. An empty string is
                    // still sent as a filter.
                    if (nameFilter != null)
                    {
                        var queryItems = new Dictionary<string, string> { { "filename", nameFilter } };
                        serFiles = new SerAsyncCollection<ISerFile, SerFiles, SerFile>(Client, link, queryItems);
                    }
                    else
                    {
                        serFiles = new SerAsyncCollection<ISerFile, SerFiles, SerFile>(Client, link);
                    }
                    // The collection is loaded before ToList so that the list holds the items the
                    // server returned.
                    await serFiles.LoadAsync(false);
                    result = serFiles.ToList();
                }
                catch (Exception e)
                {
                    // Failures are logged only at debug level. result stays null and is returned
                    // as is.
                    Log.DebugException("Unable to retrieve files list from server.", e);
                }
                return result;
            })).ValueOr(new List<ISerFile>());
        }

        public async Task<ISerFiles> GetSerFilesAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/files", async (filesLink) =>
            {
                ISerFiles serFiles = null;

                try
                {
                    // Unlike GetFilesAsync, this makes one request with count set to 0 and returns
                    // the SerFiles resource itself, not a loaded list of its items.
                    var serenityResourceJsonReader = new Dictionary<string, string> { { "count", "0" } };
                    serFiles = await this.Client.GetSerenityResourceAsync<SerFiles>(filesLink, serenityResourceJsonReader);
                }
                catch (Exception ex)
                {
                    // Any exception lands here, whatever its cause, and serFiles stays null.
                    // Callers can get null from this path as well as from ValueOrDefault.
                    Log.DebugException($"User does not have permission to access server files.", ex);
                }

                return serFiles;
            })).ValueOrDefault;
        }

        private async Task<bool> HasManageLicensePermission(string link)
        {
            try
            {
                var license = await Client.GetSerenityResourceAsync<SerLicense>(link);
                // The permission is inferred from whether the license resource carries at least
                // one link. A null license or null Links compares unequal to true, so the result
                // is false.
                return license?.Links?.Any() == true;
            }
            catch (Exception ex)
            {
                // Unlike the other helpers, this logs at Error level. It then falls through to
                // return false.
                Phoenix.Common.Logging.Log.Error("Failed to get license details.", ex);
            }

            return false;
        }

        private async Task<ISerMonitorWall> GetMonitorWallByIdAsync(string link, string monitorWallId)
        {
            try
            {
                // The embed value is a JSON object keyed by link relation. It asks for the wall's
                // monitors to come back in the same response.
                var queryItems = new Dictionary<string, string> {
                    {"id", monitorWallId},
                    {"embed", "{\"/dranetia/rel/monitors\":{}}" }
                };
                var result = await Client.GetSerenityResourceAsync<SerMonitorWalls>(link, queryItems);
                // The server-side id filter is checked again on the client with an ordinal,
                // case-sensitive string.Equals. If nothing matches, the result is null. A null
                // result or null Items throws, and the catch turns that into null.
                return result.Items.FirstOrDefault(item => string.Equals(item.Id, monitorWallId));
            }
            catch (Exception e)
            {
                Phoenix.Common.Logging.Log.DebugException($"Unable to retrieve monitor wall with id {monitorWallId} from server.", e);
                return null;
            }
        }

        /// <summary>
        /// Asynchronously retrieves the analytic session with the specified id
        /// </summary>
        /// <param name="link">The current link relation</param>
        /// <param name="analyticSessionId">The current analytic session id</param>
        /// <returns> A task representing the asynchronous operation, whose result <seealso cref="ISerAnalyticSession"/> </returns>
        private async Task<ISerAnalyticSession> GetAnalyticSessionByIdAsync(string link, string analyticSessionId)
        {
            try
            {
                // Device, data source and analytic config are embedded in one request, so the
                // returned session already holds them.
                var queryItems = new Dictionary<string, string> {
                    {"id", analyticSessionId},
                    {"embed", "{" +
                        "\"/dranetia/rel/device\":{}," +
                        "\"/dranetia/rel/data_source\":{}," +
                        "\"/dranetia/rel/analytic_config\":{}" +
                        "}" }
                };
                var result = await Client.GetSerenityResourceAsync<SerAnalyticSessions>(link, queryItems);
                var analyticSession = result.Items.FirstOrDefault(item => string.Equals(item.Id, analyticSessionId));
                if (analyticSession != null)
                {
                    // The as cast skips the Client wiring when the config is null or is not a
                    // SerAnalyticConfig. The session is returned either way.
                    var analyticConfig = analyticSession.SerAnalyticConfig as SerAnalyticConfig;
                    if (analyticConfig != null)
                    {
                        analyticConfig.Client = Client;

                        // Set the clients for the AnalyticBehaviors
                        foreach (var analyticBehavior in analyticConfig.AnalyticBehaviors)
                        {
                            // Null behaviors are skipped. Any other behavior that is not a
                            // SerAnalyticBehavior throws InvalidCastException, and the catch below
                            // then returns null for the whole session.
                            if (analyticBehavior != null)
                                ((SerAnalyticBehavior)analyticBehavior).Client = Client;
                        }
                    }
                }

                return analyticSession;
            }
            catch (Exception e)
            {
                Log.DebugException($"Unable to retrieve analytic session with id {analyticSessionId} from server.", e);
                return null;
            }
        }

        /// <summary>
        /// Asynchronously retrieves the rule with the specified id
        /// </summary>
        /// <param name="link">The current link relation</param>
        /// <param name="ruleId">The current rule id</param>
        /// <returns> A task representing the asynchronous operation, whose result <see cref="ISerRule"/> </returns>
        private async Task<ISerRule> GetRuleByIdAsync(string link, string ruleId)
        {
            try
            {
                var queryItems = new Dictionary<string, string> {
                    {"id", ruleId}
                };
                var result = await Client.GetSerenityResourceAsync<SerRules>(link, queryItems);
                return result.Items.FirstOrDefault(item => string.Equals(item.Id, ruleId));
            }
            catch (Exception e)
            {
                Phoenix.Common.Logging.Log.DebugException($"Unable to retrieve rule with id {ruleId} from server.", e);
                return null;
            }
        }

        /// <summary>
        /// Asynchronously retrieves the Schedule with the specified name
        /// </summary>
        /// <param name="link">The current link relation</param>
        /// <param name="scheduleName">The name of the schedule requested</param>
        /// <param name="scheduleId">The id of the schedule requested</param>
        /// <returns> A task representing the asynchronous operation, whose result <see cref="ISerSchedule"/> </returns>
        private async Task<ISerSchedule> GetScheduleByNameAsync(string link, string scheduleName, string scheduleId)
        {
            try
            {
                // The query filters by name, but the item is picked by id. For example, name
                // "Night" and id "7" return only the schedule among the "Night" results whose Id
                // is "7". A schedule with that name but another id gives null.
                var queryItems = new Dictionary<string, string> {
                    {"name", scheduleName}
                };
                var result = await Client.GetSerenityResourceAsync<SerSchedules>(link, queryItems);
                var schedule = result.Items.FirstOrDefault(item => string.Equals(item.Id, scheduleId));
                if (schedule != null)
                {
                    // Each trigger is cast directly and given this Client. A null ScheduleTriggers
                    // or a trigger of another type throws, and the catch returns null.
                    foreach (var scheduleTrigger in schedule.ScheduleTriggers)
                    {
                        ((SerScheduleTrigger)scheduleTrigger).Client = Client;
                    }
                }
                return schedule;
            }
            catch (Exception e)
            {
                // The log names only the schedule name, although the id decides the match.
                Phoenix.Common.Logging.Log.DebugException($"Unable to retrieve schedule with name {scheduleName} from server.", e);
                return null;
            }
        }

        /// <summary>
        /// Asynchronously retrieves the Time Table with the specified id
        /// </summary>
        /// <param name="link">The current link relation</param>
        /// <param name="timeTableId">The id of the time table requested</param>
        /// <returns> A task representing the asynchronous operation, whose result <see cref="ISerTimeTable"/> </returns>
        private async Task<ISerTimeTable> GetTimeTableByIdAsync(string link, string timeTableId)
        {
            try
            {
                var queryItems = new Dictionary<string, string> {
                    {"id", timeTableId}
                };
                var result = await Client.GetSerenityResourceAsync<SerTimeTables>(link, queryItems);
                // As elsewhere, an exact, case-sensitive id comparison picks the first matching
                // time table, or null.
                var timeTable = result.Items.FirstOrDefault(item => string.Equals(item.Id, timeTableId));
                if (timeTable != null)
                {
                    // Every weekly time range gets this Client. A null WeeklyTimeRanges or a range
                    // that is not a SerTimeRange throws and ends in the catch's null.
                    foreach (var timeRange in timeTable.WeeklyTimeRanges)
                    {
                        ((SerTimeRange)timeRange).Client = Client;
                    }
                }
                return timeTable;
            }
            catch (Exception e)
            {
                Phoenix.Common.Logging.Log.DebugException($"Unable to retrieve timetable with id {timeTableId} from server.", e);
                return null;
            }
        }

        /// <summary>
        /// Asynchronously retrieves the Member with the specified id
        /// </summary>
        /// <param name="link">The current link relation</param>
        /// <param name="memberId">The id of the member requested</param>
        /// <returns> A task representing the asynchronous operation, whose result <see cref="ISerMember"/> </returns>
        private async Task<ISerMember> GetMemberByIdAsync(string link, string memberId)
        {
            try
            {
                var queryItems = new Dictionary<string, string> {
                    {"id", memberId}
                };
                var result = await Client.GetSerenityResourceAsync<SerMembers>(link, queryItems);
                // Members are matched on their ID property, not the Id property the other lookups
                // compare, with the same exact ordinal comparison.
                return result.Items.FirstOrDefault(item => string.Equals(item.ID, memberId));
            }
            catch (Exception e)
            {
                // As in the other lookups, any failure, including a null result from the server
                // call, is logged at debug level and returned as null.
                Phoenix.Common.Logging.Log.DebugException($"Unable to retrieve member with id {memberId} from server.", e);
                return null;
            }
        }
    }
}
