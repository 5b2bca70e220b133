/*
 * Turns an ISerSystem connection, which subclasses supply through SerSystem, into event-viewer
 * data. It builds filter dictionaries from an EventViewerStateModel, fetches events, situations,
 * users, devices, data sources, clips and snapshots, and maps the results into viewer models.
 * LoadLists fills the Situations and Users collections, and other methods depend on them. Event
 * conversion looks up situation flags, the user filter resolves a UPN, and the not-logged set
 * screens live websocket events. Event paging is stateful: each fetch stores the server's
 * next-page link, and a later non-restart GetEvents call replays that link instead of rebuilding
 * the query.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Media.Imaging;
using GalaSoft.MvvmLight;
using Dranetia.Phoenix.Common.Converters;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.Common.Resources;
using Dranetia.Phoenix.Interfaces.Log;
using Dranetia.Serenity.Transport;
using Dranetia.Phoenix.Shared.EventViewer.Data;
using Dranetia.Phoenix.Shared.EventViewer.Models;
using Dranetia.Phoenix.Shared.EventViewer.Utilities;
using Dranetia.Phoenix.Shared.Extensions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Utils;
namespace Dranetia.Phoenix.Shared.EventViewer.Services
{
    public abstract class EventViewerDataAdapterBase : IEventViewerDataAdapter
    {
        /// <summary>
        /// Holds the situation types whose Log flag is false. RefreshSituationCategories rebuilds
        /// it, and IsLoggedEvent checks it. While it is empty, every live event passes.
        /// </summary>
        private readonly ISet<string> _notLoggedSituations = new HashSet<string>();
        /// <summary>
        /// Set by the page callback in GetEvents(queryParams), and cleared when a state-based fetch
        /// restarts from the beginning. Null means that no continuation is available.
        /// </summary>
        private string _nextEventsPageLink;
        protected readonly ILogger _logger;

        public ObservableCollection<EventViewerSituationModel> Situations { get; } = new ObservableCollection<EventViewerSituationModel>();
        public ObservableCollection<ValueModel<string>> SituationCategories { get; } = new ObservableCollection<ValueModel<string>>();
        public ObservableCollection<EventViewerUserModel> Users { get; } = new ObservableCollection<EventViewerUserModel>();
        /// <summary>
        /// The count sent with device and data-source searches. A reply of exactly 20 items is
        /// treated as possibly truncated.
        /// </summary>
        private const int PAGE_SIZE = 20;
        public event EventHandler<EventViewerEventModel> EventReceived;

        public virtual bool IsRunningAsPlugin => false;
        public bool IsDevicesSearchResultTruncated { get; private set; } = false;
        public bool IsDataSourcesSearchResultTruncated { get; private set; } = false;
        /// <summary>
        /// Depends only on SerSystem being non-null. The event, situation, user and clip fetchers
        /// return empty lists when this is false.
        /// </summary>
        public virtual bool IsAuthenticated => SerSystem != null;

        public EventViewerDataAdapterBase(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Supplied by the concrete adapter. Every remote call in this class goes through it.
        /// </summary>
        protected abstract ISerSystem SerSystem { get; }

        public abstract Task<bool> Authenticate(ConnectedSystemModel system, string userName = null, string password = null);
        public abstract Task<bool> ListenForEvents();
        public abstract void Logout();

        /// <summary>
        /// Asks for at most PAGE_SIZE devices. It adds a case-insensitive name/IP match only when
        /// text is given, so "ab" produces q = "(name,ip likei 'ab')". It calls SerSystem directly,
        /// without the IsAuthenticated guard.
        /// </summary>
        public async Task<IList<ISerDevice>> GetDevices(string sourceText)
        {
            var queryParams = new Dictionary<string, string>()
            {
                { "count", PAGE_SIZE.ToString() }
            };

            // Single quotes in the search text are doubled so it stays inside the quoted filter.
            if (!sourceText.IsNullOrWhitespace())
                queryParams.Add("q", string.Format("(name,ip likei '{0}')", sourceText.Replace("'", "''")));

            var list = await SerSystem.GetDevicesByParams(queryParams);
            // A full page is taken to mean that more matches may exist beyond the ones returned.
            IsDevicesSearchResultTruncated = list.Count >= PAGE_SIZE;
            return list.ToList();
        }

        public async Task<IList<ISerDataSource>> GetDataSources(string sourceText)
        {
            var queryParams = new Dictionary<string, string>()
            {
                { "count", PAGE_SIZE.ToString() }
            };

            // Metadata sources are always excluded. Search text is joined on with "and", so "cam"
            // gives "(type ne 'metadata')and(name,number,ip likei 'cam')".
            var searchClause = "(type ne 'metadata')";
            if (!sourceText.IsNullOrWhitespace())
                searchClause += string.Format("and(name,number,ip likei '{0}')", sourceText.Replace("'", "''"));

            queryParams.Add("q", searchClause);
            var list = await SerSystem.GetDataSourcesByParams(queryParams);
            IsDataSourcesSearchResultTruncated = list.Count >= PAGE_SIZE;
            return list.ToList();
        }

        /// <summary>
        /// Runs one event query. The page size defaults to 100, or comes from a "count" entry,
        /// which int.Parse throws on if it is not numeric. The callback records the NextLink of
        /// each page it receives, or null if it receives no page, so the next GetEvents(state,
        /// false) can continue from there.
        /// </summary>
        public async Task<IList<EventViewerEventModel>> GetEvents(Dictionary<string, string> queryParams = null)
        {
            var events = new List<EventViewerEventModel>();

            if (!IsAuthenticated)
            {
                return events;
            }

            var pageSize = 100;
            if (queryParams != null && queryParams.ContainsKey("count"))
            {
                pageSize = int.Parse(queryParams["count"]);
            }

            var serEvents = await SerSystem.EventManager.GetEventsAsync(queryParams, (PageData<ISerEvent> pageData) =>
            {
                _nextEventsPageLink = pageData?.NextLink;
                return false;
            }, pageSize);

            // Converts all events concurrently. Task.WhenAll returns its results in input order,
            // so the server's sort order is kept.
            var tasks = serEvents.Select(SerEventToEventModel);
            var evts = await Task.WhenAll(tasks);
            events.AddRange(evts);

            return events;
        }

        /// <summary>
        /// Continues from the stored link unless getFromStart is true or no link exists. In that
        /// case it resets the link and builds fresh filters from state. While continuing, state is
        /// ignored, because the link's own query string already carries the filters.
        /// </summary>
        public async Task<IList<EventViewerEventModel>> GetEvents(EventViewerStateModel state, bool getFromStart)
        {
            Dictionary<string, string> queryParams;
            if (!getFromStart && _nextEventsPageLink != null)
            {
                queryParams = SetNextPageEventQueryParams(_nextEventsPageLink);
            }
            else
            {
                _nextEventsPageLink = null;
                queryParams = SetEventQueryParams(state);
            }
            return await GetEvents(queryParams);
        }

        public async Task<IList<EventViewerSituationModel>> GetSituations(Dictionary<string, string> queryParams = null)
        {
            var situations = new List<EventViewerSituationModel>();

            if (!IsAuthenticated)
            {
                return situations;
            }

            // Sorted case-insensitively by SituationType, so later consumers see a stable
            // alphabetical list.
            var serSituations = await SerSystem.GetSituationsAsync(queryParams, false);
            situations.AddRange(serSituations.Select(SerSituationToSituationModel));
            situations.Sort((u1, u2) => string.Compare(u1.SituationType, u2.SituationType, true));
            return situations;
        }
        private EventViewerSituationModel SerSituationToSituationModel(ISerSituation serSituation)
        {
            return new EventViewerSituationModel(serSituation.SituationType, serSituation.Notify, serSituation.AckNeeded, serSituation.Log) { Name = serSituation.Name, PopupBanner = serSituation.PopupBanner };
        }
        /// <summary>
        /// Returns users sorted case-insensitively by Name, or an empty list when not
        /// authenticated.
        /// </summary>
        public async Task<IList<EventViewerUserModel>> GetUsers()
        {
            var users = new List<EventViewerUserModel>();

            if (!IsAuthenticated)
            {
                return users;
            }

            var serUsers = await SerSystem.GetUsersAsync();
            users.AddRange(serUsers.Select(SerUserToUserModel));
            users.Sort((u1, u2) => string.Compare(u1.Name, u2.Name, true));
            return users;
        }
        private EventViewerUserModel SerUserToUserModel(ISerUser serUser)
        {
            return new EventViewerUserModel(serUser.Name, serUser.FirstName, serUser.LastName, serUser.UPN);
        }

        /// <summary>
        /// Fetches only alarm clips that overlap the time range. It returns an empty list when not
        /// authenticated.
        /// </summary>
        public async Task<IList<ISerClip>> GetClips(DateTime startTime, DateTime endTime, string dataSourceId)
        {
            var clips = new List<ISerClip>();
            if (IsAuthenticated)
            {
                var serClips = await SerSystem.GetClipsAsync(ClipType.Alarm, startTime, endTime, dataSourceId);
                clips.AddRange(serClips);
            }
            return clips;
        }
        /// <summary>
        /// Keeps the text after the last '?' and parses it as a query string. For example,
        /// ".../events?count=50&amp;sort=time-desc" yields count=50 and sort=time-desc. Any
        /// exception is logged, and the pairs added so far are returned, possibly none.
        /// </summary>
        private Dictionary<string, string> SetNextPageEventQueryParams(string nextLink)
        {
            var queryParams = new Dictionary<string, string>();
            try
            {
                var all = nextLink.Split('?');
                var queryString = all[all.Length - 1];
                _logger.Debug($@"""{nextLink}"" -> ""{queryString}""");
                var parsedParams = HttpUtility.ParseQueryString(queryString);
                foreach (var key in parsedParams.AllKeys)
                {
                    queryParams.Add(key, parsedParams[key]);
                }
            }
            catch (Exception e)
            {
                _logger.Debug(e.ToString());
            }

            return queryParams;
        }
        /// <summary>
        /// Builds the full event query from the sidebar state. The count defaults to 50. Every
        /// other key is added with Add, so a passed-in dictionary that already held one of them
        /// would throw. The filters in q are concatenated in a fixed order, and each fragment
        /// prefixes "and" only when earlier text exists.
        /// </summary>
        private Dictionary<string, string> SetEventQueryParams(EventViewerStateModel state, Dictionary<string, string> queryParams = null)
        {
            if (queryParams == null)
            {
                queryParams = new Dictionary<string, string>();
            }
            
            //Default query param values
            if (!queryParams.ContainsKey("count"))
            {
                queryParams.Add("count", "50");
            }
            queryParams.Add("embed", "{\"/dranetia/rel/source_device\":{}}");

            //Set sort
            if ("Ascending".Equals(state.SortDirection)) {
                if ("Needs Attention".Equals(state.SortType))
                    queryParams.Add("sort", "ack_state-asc");
                else if ("FriendlySeverity".Equals(state.SortType))
                    queryParams.Add("sort", "severity-desc");
                else 
                    queryParams.Add("sort", "time-asc");
            }
            else
            {
                if ("Needs Attention".Equals(state.SortType))
                    queryParams.Add("sort", "ack_state-desc");
                else if ("FriendlySeverity".Equals(state.SortType))
                    queryParams.Add("sort", "severity-asc");
                else
                    queryParams.Add("sort", "time-desc");
            }

            //Handle time filters
            if (state.StartDateTimeFilter.HasValue)
            {
                queryParams.Add("search_start_time", state.StartDateTimeFilter.Value.ToSerenityUTCString());
            }
            // Without an explicit end, the query is capped at the current UTC time, so a
            // search_end_time is always sent.
            if (state.EndDateTimeFilter.HasValue)
            {
                queryParams.Add("search_end_time", state.EndDateTimeFilter.Value.ToSerenityUTCString());
            }
            else
            {
                queryParams.Add("search_end_time", DateTime.UtcNow.ToSerenityUTCString());
            }

            //Handle params that can be mix & matched
            var unquotedSeverityQueryString = string.Empty;

            //Handle ack state specifically: these will be ORed together if multiple are checked, contrary to the rest of the large filters in the Events page sidebar
            var ackClause = GetAckStateParams(state);
            // The ack clause goes first. The non-empty check on the accumulated string then
            // decides whether the next fragment needs an "and".
            unquotedSeverityQueryString += ackClause;
            //Handle severity range
            unquotedSeverityQueryString += GetSeverityRange(state, !string.IsNullOrWhiteSpace(unquotedSeverityQueryString));

            //Handle user
            if (state.UserEventsOnly)
            {
                unquotedSeverityQueryString += GetShowUser(!string.IsNullOrWhiteSpace(unquotedSeverityQueryString));
            }
            else
            {
                unquotedSeverityQueryString += GetSpecificUser(state.User, !string.IsNullOrWhiteSpace(unquotedSeverityQueryString));
            }

            //Handle situation type
            if (!GetSpecificSituationType(state, queryParams))
            {
                unquotedSeverityQueryString += GetGeneralSituationType(state, !string.IsNullOrWhiteSpace(unquotedSeverityQueryString));
            }

            //Handle devices
            if (state.DeviceIds?.Any() == true)
            {
                unquotedSeverityQueryString += unquotedSeverityQueryString.HasValue() ? "and" : string.Empty;
                unquotedSeverityQueryString += GetDeviceIdsFilter(state.DeviceIds);
            }

            //Close out big unquoted string
            if (!string.IsNullOrWhiteSpace(unquotedSeverityQueryString))
            {
                queryParams.Add("q", unquotedSeverityQueryString);
            }

            return queryParams;
        }

        private string GetDeviceIdsFilter(IList<string> deviceIds)
        {
            return string.Format("(source_device_id eq {0})", deviceIds.Select(id => $"'{id}'").ToDelimitedString(","));
        }

        /// <summary>
        /// Combines the checked ack states into one list, which the server treats as alternatives.
        /// Acknowledged plus NeedsAttention gives "(ack_state eq
        /// 'auto_acked','acked','ack_needed')". With nothing checked, the result is empty and adds
        /// no clause.
        /// </summary>
        private string GetAckStateParams(EventViewerStateModel state)
        {
            var unquotedAckQueryString = "(ack_state eq ";
            var hasAckState = false;
            if (state.Acknowledged)
            {
                unquotedAckQueryString += "'auto_acked','acked'";
                hasAckState = true;
            }
            if (state.NoActionNeeded)
            {
                unquotedAckQueryString += (hasAckState ? "," : string.Empty) + "'no_ack_needed'";
                hasAckState = true;
            }
            if (state.NeedsAttention)
            {
                unquotedAckQueryString += (hasAckState ? "," : string.Empty) + "'ack_needed'";
                hasAckState = true;
            }
            if (state.InProgress)
            {
                unquotedAckQueryString += (hasAckState ? "," : string.Empty) + "'silenced'";
                hasAckState = true;
            }
            unquotedAckQueryString += ")";
            if (!hasAckState)
            {
                unquotedAckQueryString = string.Empty;
            }
            return unquotedAckQueryString;
        }

        /// <summary>
        /// Adds a clause only when the range is narrower than 1..10. The friendly scale is reversed
        /// as 11 minus the value: a start of 3 and an end of 8 give "(severity lte '8')and(severity
        /// gte '3')".
        /// </summary>
        private string GetSeverityRange(EventViewerStateModel state, bool isAppending)
        {
            var severityRange = string.Empty;
            if (state.StartSeverityRange > 1 || state.EndSeverityRange < 10)
            {
                var reverseStartSeverity = 11 - state.StartSeverityRange;
                var reverseEndSeverity = 11 - state.EndSeverityRange;
                severityRange = $@"{(isAppending ? "and" : string.Empty)}(severity lte '{reverseStartSeverity}')and(severity gte '{reverseEndSeverity}')";
            }

            return severityRange;
        }

        /// <summary>
        /// Restricts results to events that carry any source user name.
        /// </summary>
        private string GetShowUser(bool isAppending)
        {
            return $@"{(isAppending ? "and" : string.Empty)}(source_user_name exists)";
        }

        /// <summary>
        /// Resolves the display name to a UPN through the Users collection, so LoadLists must have
        /// run first. The match is exact and case-sensitive, and an unknown name or empty UPN adds
        /// no clause. The clause matches the UPN as either the source user or the acknowledging
        /// user.
        /// </summary>
        private string GetSpecificUser(string userName, bool isAppending)
        {
            var useRange = string.Empty;
            if (!string.IsNullOrWhiteSpace(userName))
            {
                var upn = Users.FirstOrDefault(u => string.Equals(u.Name, userName))?.Upn;
                if (upn.HasValue()) useRange = $@"{(isAppending ? "and" : string.Empty)}(source_user_name,ack_user eq '{upn}')";
            }
            return useRange;
        }

        /// <summary>
        /// Returns true when it has written situation_type into the dictionary, which tells the
        /// caller to skip the category clause.
        /// </summary>
        private bool GetSpecificSituationType(EventViewerStateModel state, Dictionary<string, string> eventQueryParams)
        {
            if (state.SituationCategory.HasValue() && state.SituationName.HasValue())
            {
                eventQueryParams.Add("situation_type", state.SituationName); //situation_type eq 'CommsLost'
                return true;
            }
            return false;
        }

        /// <summary>
        /// A substring-style, case-insensitive match on the category text. It is empty when no
        /// category is selected.
        /// </summary>
        private string GetGeneralSituationType(EventViewerStateModel state, bool isAppending)
        {
            var type = string.Empty;
            if (state.SituationCategory.HasValue())
            {
                type = $@"{(isAppending ? "and" : string.Empty)}(situation_type likei '{state.SituationCategory}')";
            }
            return type;
        }

        /// <summary>
        /// Gets one alarm clip around eventTime and pulls evenly spaced frames from it. The window
        /// is half of evenNumFrames times secBetweenFrames on each side of the event. Frames start
        /// at the window start, not the clip start. Cancellation is checked after the clip query
        /// and after each frame, and returns whatever has been collected. A missing dataSourceId
        /// returns an empty list.
        /// </summary>
        public async Task<IList<BitmapSource>> GetSnapshots(DateTime eventTime, string dataSourceId, System.Threading.CancellationToken cancelToken, int secBetweenFrames, int evenNumFrames)
        {
            var snapshots = new List<BitmapSource>();
            if (string.IsNullOrWhiteSpace(dataSourceId))
            {
                return snapshots;
            }

            //Get the clip
            var halfWindow = TimeSpan.FromSeconds(0);
            // halfWindow = (evenNumFrames / 2) * secBetweenFrames. For example, 6 frames at 2 s
            // gives 6 s, so the clip window is event ±6 s.
            for (var i = 0; i < evenNumFrames / 2; i++)
            {
                halfWindow = halfWindow.Add(TimeSpan.FromSeconds(secBetweenFrames));
            }

            //We want the clip to start evenNumFrames/2 before the event, so add all frame distances
            var startTime = eventTime.Subtract(halfWindow).ToUniversalTime();
            var endTime = eventTime.Add(halfWindow).ToUniversalTime();
            // Only the first clip returned is used. Its own start and end limit how many frames
            // are requested.
            var clips = await GetClips(startTime, endTime, dataSourceId);

            if (cancelToken.IsCancellationRequested)
            {
                return snapshots;
            }

            var clip = clips.FirstOrDefault();
            if (clip != null)
            {
                var start = clip.StartTime.FromSerenityUtcString();
                var end = clip.EndTime.FromSerenityUtcString();

                if (start.HasValue && end.HasValue)
                {
                    var clipDuration = end.Value.Subtract(start.Value);
                    var frames = 0;
                    // Counts the frames as the clip length divided by the spacing, rounded up. A 5
                    // s clip at 2 s spacing goes 5, 3, 1, -1, which is 3 frames. The count is then
                    // capped at evenNumFrames.
                    while (clipDuration.TotalMilliseconds > 0)
                    {
                        clipDuration = clipDuration.Subtract(TimeSpan.FromSeconds(secBetweenFrames));
                        frames++;
                    }
                    if (frames > evenNumFrames)
                        frames = evenNumFrames;
                    for (var i = 0; i < frames; i++)
                    {
                        // Each snapshot is requested with 640 as the size argument. A null frame
                        // is skipped, but the time still advances, so the frames keep their
                        // spacing.
                        var frame = await clip.GetSnapShotAsync(startTime, 640);
                        if (cancelToken.IsCancellationRequested)
                        {
                            return snapshots;
                        }

                        if (frame != null)
                        {
                            if (frame.CanFreeze)
                            {
                                // A frozen bitmap is read-only and can be used by threads other
                                // than the one that created it.
                                frame.Freeze();
                            }

                            snapshots.Add(frame);
                        }

                        startTime = startTime.Add(TimeSpan.FromSeconds(secBetweenFrames));
                    }
                }
            }
            return snapshots;
        }

        /// <summary>
        /// Drops live events whose situation type is marked not to be logged. The rest are
        /// converted and raised through EventReceived.
        /// </summary>
        private async Task OnEventReceived(ISerEvent e)
        {
            if (IsLoggedEvent(e))
            {
                var evt = await SerEventToEventModel(e);
                EventReceived?.Invoke(this, evt);
            }
        }

        private bool IsLoggedEvent(ISerEvent e)
        {
            return !_notLoggedSituations.Contains(e.Situation_Type);
        }

        /// <summary>
        /// Creates a model and fills it through UpdateEventModelFromSerEvent. Polled and live
        /// events share this path.
        /// </summary>
        private async Task<EventViewerEventModel> SerEventToEventModel(ISerEvent e)
        {
            var evt = new EventViewerEventModel();
            await UpdateEventModelFromSerEvent(evt, e);
            return evt;
        }

        /// <summary>
        /// Loads situations before users, one after the other. The category list, the not-logged
        /// set and user-filter resolution all depend on these collections.
        /// </summary>
        public async Task LoadLists()
        {
            await RefreshSituationCategories();
            await RefreshUsers();
        }

        /// <summary>
        /// Rebuilds Situations and the not-logged set from a fresh fetch. It then derives the
        /// categories, which read Situations and so must come after the loop.
        /// </summary>
        private async Task RefreshSituationCategories()
        {
            var situations = await GetSituations();
            Situations.Clear();
            _notLoggedSituations.Clear();

            foreach (var situation in situations)
            {
                if (!situation.Log)
                {
                    _notLoggedSituations.Add(situation.SituationType);
                }
                Situations.Add(situation);
            }

            GetSituationCategories();
        }

        /// <summary>
        /// The first entry has a null value and the "all categories" label. After it comes one
        /// entry per distinct category, labelled from the first situation found in that category,
        /// in Situations order.
        /// </summary>
        public void GetSituationCategories()
        {
            SituationCategories.Clear();

            var converter = new SituationCategoryToDisplayStringConverter();
            SituationCategories.Add(new ValueModel<string>(null, PhoenixStrings.SelectEventWindow_AllCategories));
            foreach (var situation in Situations.GroupBy(situation => Utils.GetSituationCategory(situation.SituationType)).Select(situation => situation.First()))
            {
                SituationCategories.Add(new ValueModel<string>(Utils.GetSituationCategory(situation.SituationType), converter.Convert(Utils.GetSituationCategoryFriendlyName(situation.SituationType), null, null, null).ToString()));
            }
        }

        /// <summary>
        /// Rebuilds Users only when the fetched names differ from the current list, which also
        /// holds an "All Users" row. TakeWhile stops at the first fetched name that is missing from
        /// Users. For example, Users holding All, a and b, with a and c fetched, gives matching
        /// counts of 3, but only "a" is found, so the collection is rebuilt.
        /// </summary>
        private async Task RefreshUsers()
        {
            var users = await GetUsers();
            if (users.Count + 1 != Users.Count || users.TakeWhile(serUser => Users.TakeWhile(modelUser => !serUser.Name.Equals(modelUser.Name)).Count() != Users.Count).Count() != users.Count)
            {
                Users.Clear();
                Users.Add(new EventViewerUserModel(null, PhoenixStrings.AllUsersLabel));
                foreach (var user in users)
                {
                    Users.Add(new EventViewerUserModel(user.Name, user.FirstName, user.LastName, user.Upn));
                }
            }
        }
        /// <summary>
        /// Default no-op. Subclasses that manage streams override it.
        /// </summary>
        public virtual void InitiateStreams(List<string> cameraList)
        {
        }
        public virtual void RequestClose()
        {
        }
        /// <summary>
        /// Defaults to no connected systems. Subclasses can override it.
        /// </summary>
        public virtual Task<IList<ConnectedSystemModel>> GetConnectedSystems()
        {
            return Task.FromResult((IList<ConnectedSystemModel>)new List<ConnectedSystemModel>());
        }

        /// <summary>
        /// Fills an event model from a raw event. Notify, ack and banner flags come from the
        /// matching loaded situation, or false when none matches. An unparsable time becomes
        /// DateTime.MinValue. When the properties lack a data source id but carry an alarm index,
        /// the id is looked up from that index. Any failure in that lookup is swallowed, and the id
        /// stays as it was.
        /// </summary>
        public async Task UpdateEventModelFromSerEvent(EventViewerEventModel evt, ISerEvent e)
        {
            var situation = Situations.FirstOrDefault(sit => string.Equals(sit.SituationType, e.Situation_Type));
            var notify = situation?.Notify ?? false;
            var ackNeeded = situation?.AckNeeded ?? false;
            var banner = situation?.PopupBanner ?? false;

            var userFriendlyName = GetUserFriendlyName(situation, e);
            var dataSourceId = e.GetDataSourceIdFromProperties();
            var dataSourceName = e.GetServiceNameFromProperties();

            var alarmIndex = e.GetAlarmIndexFromProperties();
            if (dataSourceId.IsNullOrWhitespace() && alarmIndex > -1)
            {
                try
                {
                    var ds = await e.GetDataSourceIdFromAlarmIndex(alarmIndex);
                    dataSourceId = ds?.ID;
                }
                catch { }
            }

            evt.UpdateProperties(
                notify,
                ackNeeded,
                banner,
                e.Situation_Type,
                userFriendlyName,
                e.Severity,
                e.Source_User_Name,
                e.Ack_User,
                e.Ack_State,
                e.Ack_Time.FromSerenityUtcString() ?? DateTime.MinValue,
                dataSourceId,
                dataSourceName,
                e.Time.FromSerenityUtcString() ?? DateTime.MinValue,
                await e.GetFriendlySourceNameAsync(),
                e.ID,
                e.EmbeddedDevice?.Ip,
                e.EmbeddedDevice?.DeviceType.ToString(),
                e.Properties,
                e.Source_Device_ID);
            // The actions wrapper is handed this adapter as well as the model and the raw event.
            evt.Actions = new EventActionsWrapper(evt, e, this);
        }


        /// <summary>
        /// Websocket entry point. It forwards each event to OnEventReceived and does not use
        /// sender.
        /// </summary>
        public Task WebSocketEventReceived(WebSocketManager sender, ISerEvent serEvent)
        {
            return OnEventReceived(serEvent);
        }

        /// <summary>
        /// Builds the display name from the event, together with the situation's friendly name and
        /// type. Both are passed as null when no situation matched.
        /// </summary>
        public string GetUserFriendlyName(EventViewerSituationModel situation, ISerEvent e)
        {
            return e.SerEventToToDisplayName(situation?.UserFriendlyName, situation?.SituationType);
        }
    }
}
