/*
 * Holds one event as the event viewer shows it, with bindable properties that raise change
 * notifications through Set. UpdateProperties fills the model: it stores the raw fields and
 * derives severity, status text and notification flags. It then calls GetAdditionalDetails, which
 * reads those derived values to build the EventDetails and EventSourceDetails rows. GetDetailsText
 * builds a separate plain-text dump from the same state. GetSourceNameLazyAsync resolves a display
 * name through Actions when none was given. ExportEventClipProperties is the JSON shape of one
 * exported clip, used when export clip data is reformatted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.Common.Resources;
using Dranetia.Phoenix.Common.ViewModel;
using Dranetia.Phoenix.Shared.EventViewer.Utilities;

namespace Dranetia.Phoenix.Shared.EventViewer.Models
{
    [DebuggerDisplay("{FriendlySituationType}")]
    public class EventViewerEventModel : SeObservableObject
    {
        #region Fields

        private DateTime _friendlyTime;
        private string _friendlySituationType;
        private int _severity;
        private int _friendlySeverity;
        private string _friendlyUsername;
        private string _eventAckState;
        private string _status;
        private bool _hasOptions;
        private IEventActions _actions;

        private string _dataSourceId;
        private string _dataSourceName;

        private string _sourceName;
        private bool _inProgress;
        private bool _isDraggable;
        private string _situationCategory;
        private bool _isNotify;
        private bool _isNoBanner;
        private bool _isBanner;
        private bool _isAckBanner;
        private bool _isAckNeeded;
        private string _ip;
        private string _deviceType;
        private Dictionary<string, object> _properties;
        private IList<EventViewerEventDetailModel> _eventSourceDetails;
        private IList<EventViewerEventDetailModel> _eventDetails;
        private IEventSpecificDetails _eventSpecificDetails;
        private string _eventId;
        private string _situationType;
        private string _sourceDeviceId;

        /// <summary>
        /// Created by the first UpdateProperties call and kept on later calls.
        /// </summary>
        private LazyValueModel<string> _sourceNameLazy;

        /// <summary>
        /// EXPORT_DETAILS_KEY and EVENT_DETAILS_TIME_KEY are compared with labels produced by Utils
        /// in GetAdditionalDetails. The bookmark key is looked up among the raw Properties keys.
        /// The last two keys are searched for inside the PrepLabel output in GetDetailsText.
        /// </summary>
        private const string EXPORT_DETAILS_KEY = "Export Clips:";
        private const string EVENT_DETAILS_TIME_KEY = "Time:";
        private const string EVENT_PROPERTIES_BOOKMARK_ID_KEY = "bookmark_id";
        private const string EVENT_PROPERTIES_EXPORT_CLIPS_KEY = "export_clips";
        private const string EVENT_PROPERTIES_TIME_KEY = "time";
        #endregion

        #region Constructor

        public EventViewerEventModel()
        {
        }

        #endregion

        #region Public Model Methods
        /// <summary>
        /// Can be called again to refresh the event; each call overwrites every property except
        /// SourceNameLazy. GetAdditionalDetails must run after all the assignments, because it
        /// builds its rows from the friendly values, Status, the notification flags, Ip,
        /// DeviceType, FriendlyUsername and Properties.
        /// </summary>
        public void UpdateProperties(bool notify, bool ackNeeded, bool banner, string situationType,
            string situationFriendlyName, int severity, string sourceUserName, string ackUsername, string ackState,
            DateTime ackTime, string dataSourceId, string dataSourceName, DateTime timestamp, string sourceName,
            string eventId, string ip, string deviceType, Dictionary<string, object> properties, string sourceDeviceId)
        {
            SituationCategory = Utils.GetSituationCategory(situationType);

            FriendlySituationType = situationFriendlyName;
            Severity = severity;
            // Inverts the scale: severity 1 gives 10 and severity 10 gives 1. Nothing clamps the
            // input, so 12 gives -1.
            FriendlySeverity = 11 - severity;
            FriendlyUsername = GetFriendlyUsername(sourceUserName);
            AckState = ackState;
            // The ack user is shortened the same way as the source user before it goes into the
            // status text. ackTime converts implicitly to GetStatus's nullable parameter.
            Status = GetStatus(ackState, GetFriendlyUsername(ackUsername), ackTime);

			// HasOptions compares case-sensitively while InProgress below ignores case, so
			// "Silenced" sets InProgress but not HasOptions.
			HasOptions = GetHasOptions(ackState);
			IsNotify = notify;
            IsAckNeeded = ackNeeded;
            // A banner counts only when notify is set: banner true with notify false leaves
            // IsBanner false and IsNoBanner true. IsAckBanner likewise needs both notify and
            // ackNeeded.
            IsBanner = banner && notify;
            IsNoBanner = !IsBanner;
            IsAckBanner = notify && ackNeeded;
            DataSourceId = dataSourceId;
            DataSourceName = dataSourceName;
            // Only events with a data source id become draggable.
            IsDraggable = dataSourceId.HasValue();
            FriendlyTime = timestamp;
            SourceName = sourceName;
            EventId = eventId;
            SituationType = situationType;
            InProgress = string.Equals(ackState, "silenced", StringComparison.OrdinalIgnoreCase);

            Ip = ip;
            DeviceType = deviceType;
            Properties = properties;
            SourceDeviceId = sourceDeviceId;

            // Rebuilds both detail lists from the values just assigned.
            GetAdditionalDetails();
            // The lazy name is made once. If SourceName has a value it is wrapped directly;
            // otherwise GetSourceNameLazyAsync is handed over as the source of the value. Later
            // calls keep this first instance even if SourceName changes.
            if (SourceNameLazy == null)
            {
                if (SourceName.HasValue())
                    SourceNameLazy = new LazyValueModel<string>(SourceName);
                else
                    SourceNameLazy = new LazyValueModel<string>(GetSourceNameLazyAsync);
            }
        }
        #endregion

        #region UI Binding Properties

        public bool IsNotify
        {
            get { return _isNotify; }
            set { Set(ref _isNotify, value); }
        }

        public bool IsAckNeeded
        {
            get { return _isAckNeeded; }
            set { Set(ref _isAckNeeded, value); }
        }

        public bool IsNoBanner
        {
            get { return _isNoBanner; }
            set { Set(ref _isNoBanner, value); }
        }

        public bool IsBanner
        {
            get { return _isBanner; }
            set { Set(ref _isBanner, value); }
        }

        public bool IsAckBanner
        {
            get { return _isAckBanner; }
            set { Set(ref _isAckBanner, value); }
        }

        /// <summary>
        /// GetSourceNameLazyAsync reads _actions at the time it runs, so Actions set after
        /// UpdateProperties is still used for the name lookup.
        /// </summary>
        public IEventActions Actions
        {
            get { return _actions; }
            set { Set(ref _actions, value); }
        }

        public int Severity
        {
            get { return _severity; }
            set { Set(ref _severity, value); }
        }

        public bool IsDraggable
        {
            get { return _isDraggable; }
            private set { Set(ref _isDraggable, value); }
        }

        public string FriendlySituationType
        {
            get { return _friendlySituationType; }
            set { Set(ref _friendlySituationType, value); }
        }

        public int FriendlySeverity
        {
            get { return _friendlySeverity; }
            set { Set(ref _friendlySeverity, value); }
        }

        public string SituationCategory
        {
            get { return _situationCategory; }
            set { Set(ref _situationCategory, value); }
        }

        public DateTime FriendlyTime
        {
            get { return _friendlyTime; }
            private set { Set(ref _friendlyTime, value); }
        }

        public string FriendlyUsername
        {
            get { return _friendlyUsername; }
            set { Set(ref _friendlyUsername, value); }
        }

        public string AckState
        {
            get { return _eventAckState; }
            set { Set(ref _eventAckState, value); }
        }

        public string Status
        {
            get { return _status; }
            set { Set(ref _status, value); }
        }

        public bool HasOptions
        {
            get { return _hasOptions; }
            set { Set(ref _hasOptions, value); }
        }

        /// <summary>
        /// Only the exact, case-sensitive states ack_needed and silenced give true. Null gives
        /// false.
        /// </summary>
        public bool GetHasOptions(string ackState)
        {
            return string.Equals(ackState, "ack_needed") ||
                   string.Equals(ackState, "silenced");
        }

        public string DataSourceId
        {
            get { return _dataSourceId; }
            set { Set(ref _dataSourceId, value); }
        }

        public string DataSourceName
        {
            get { return _dataSourceName; }
            set { Set(ref _dataSourceName, value); }
        }

        public string SourceName
        {
            get { return _sourceName; }
            set { Set(ref _sourceName, value); }
        }

        public LazyValueModel<string> SourceNameLazy
        {
            get { return _sourceNameLazy; }
            private set { Set(ref _sourceNameLazy, value); }
        }

        public string Ip
        {
            get { return _ip; }
            set { Set(ref _ip, value); }
        }

        public string DeviceType
        {
            get { return _deviceType; }
            set { Set(ref _deviceType, value); }
        }

        public Dictionary<string, object> Properties
        {
            get { return _properties; }
            set { Set(ref _properties, value); }
        }

        public IList<EventViewerEventDetailModel> EventDetails
        {
            get { return _eventDetails; }
            set { Set(ref _eventDetails, value); }
        }

        public IEventSpecificDetails EventSpecificDetails
        {
            get { return _eventSpecificDetails; }
            set { Set(ref _eventSpecificDetails, value); }
        }

        public IList<EventViewerEventDetailModel> EventSourceDetails
        {
            get { return _eventSourceDetails; }
            set { Set(ref _eventSourceDetails, value); }
        }

        public string EventId
        {
            get { return _eventId; }
            set { Set(ref _eventId, value); }
        }

        public string SituationType
        {
            get { return _situationType; }
            set { Set(ref _situationType, value); }
        }

        public bool InProgress
        {
            get { return _inProgress; }
            set { Set(ref _inProgress, value); }
        }

        public string SourceDeviceId
        {
            get { return _sourceDeviceId; }
            set { Set(ref _sourceDeviceId, value); }
        }

        #endregion

        #region Private Model Methods

        /// <summary>
        /// Throws if Properties is null. Both callers reach it only inside their Properties != null
        /// checks, after a label match on the left of &amp;&amp;.
        /// </summary>
        private bool IsBookmarkEventProperty => Properties.ContainsKey(EVENT_PROPERTIES_BOOKMARK_ID_KEY);

        /// <summary>
        /// Maps the exact ack state string to display text; any other value, null included, gives
        /// the no-ack-needed label. For acked, auto_acked and silenced, a blank user name yields
        /// just the state label. Otherwise the user is named, along with the ack time in local
        /// short-time form when ackTime has a value.
        /// </summary>
        private string GetStatus(string ackState, string friendlyUserName, DateTime? ackTime)
        {
            switch (ackState)
            {
                case "acked":
                case "auto_acked":
                    if (string.IsNullOrWhiteSpace(friendlyUserName))
                    {
                        return ackState == "acked"
                            ? PhoenixStrings.AckState_Acked
                            : PhoenixStrings.AckState_AutoAcked;
                    }

                    // ToLocalTime treats a time of Unspecified kind as UTC and leaves a Local one
                    // unchanged.
                    return ackTime.HasValue ? 
                        string.Format(PhoenixStrings.EventAckTimeAndByLabel, 
                            ackTime.Value.ToLocalTime().ToShortTimeString(), friendlyUserName) : 
                        string.Format(PhoenixStrings.EventAckByLabel, friendlyUserName);

                case "ack_needed":
                    return PhoenixStrings.AckState_AckNeeded;

                case "silenced":
                    if (string.IsNullOrWhiteSpace(friendlyUserName))
                    {
                        return PhoenixStrings.AckState_Silenced;
                    }

                    return ackTime.HasValue ? 
                        string.Format(PhoenixStrings.EventSilencedTimeAndByLabel, 
                            ackTime.Value.ToLocalTime().ToShortTimeString(), friendlyUserName) : 
                        string.Format(PhoenixStrings.EventSilencedByLabel, friendlyUserName);

                default:
                    return PhoenixStrings.AckState_NoAckNeeded;
            }
        }

        private string GetFriendlyUsername(string userName)
        {
            // Strips a local-account suffix: "op1@local" gives "op1". The test is a
            // case-insensitive substring check, so "op1@LocalDomain" is shortened too. Null and
            // names without the suffix pass through unchanged.
            if (userName != null && userName.ToUpper().Contains("@LOCAL"))
            {
                // RemoveEmptyEntries drops a leading empty part, so "@local" gives "local".
                userName = userName.Split(new[] {'@'}, StringSplitOptions.RemoveEmptyEntries)[0];
            }

            return userName;
        }

        private IList<EventViewerEventDetailModel> GetEventDetails()
        {
            // Rows use the already derived display values, so this must run after UpdateProperties
            // has set them.
            var eventDetails = new List<EventViewerEventDetailModel>()
            {
                new EventViewerEventDetailModel(PhoenixStrings.EventViewerEventDetailsEventName, FriendlySituationType),
                new EventViewerEventDetailModel(PhoenixStrings.EventViewerEventDetailsEventTime, FriendlyTime.ToLocalTime().ToString()),
                new EventViewerEventDetailModel(PhoenixStrings.EventViewerEventDetailsSeverity, FriendlySeverity.ToString()),
                new EventViewerEventDetailModel(PhoenixStrings.EventViewerEventDetailsNotificationType, GetNotificationSettings()),
                new EventViewerEventDetailModel(PhoenixStrings.EventViewerEventDetailsAction, Status)
            };

            return eventDetails;
        }

        /// <summary>
        /// The entries are separated by newlines, so when IsNotify is true the text starts with a
        /// newline.
        /// </summary>
        private string GetNotificationSettings()
        {
            var notificationSettings = string.Empty;

            // Example: notify off with ack needed gives NoNotification, a newline, then
            // RequiresAck. Notify on with banner and ack gives a newline, PopUpBanner, a newline,
            // then RequiresAck. When UpdateProperties sets the flags, IsBanner is never true
            // without IsNotify.
            if (!IsNotify)
            {
                notificationSettings += PhoenixStrings.NoNotification;
            }

            if (IsBanner)
            {
                notificationSettings += $"\n{PhoenixStrings.PopUpBanner}";
            }

            if (IsAckNeeded)
            {
                notificationSettings += $"\n{PhoenixStrings.RequiresAck}";
            }

            return notificationSettings;
        }

        private void GetAdditionalDetails()
        {
            EventDetails = GetEventDetails();

            var sourceDetails = new List<EventViewerEventDetailModel>();

            // The fixed source rows come first, and each is added only when HasValue accepts its
            // value.
            AddEventDetailModel(sourceDetails, Ip, PhoenixStrings.EventViewerItemIPLabel);
            AddEventDetailModel(sourceDetails, DeviceType, PhoenixStrings.EventViewerItemDeviceTypeLabel);
            AddEventDetailModel(sourceDetails, FriendlyUsername, PhoenixStrings.EventViewerItemUserNameLabel);

            if (Properties != null)
            {
                foreach (var p in Properties)
                {
                    // A property becomes a row only when its key has a value and its value is
                    // non-null with text that HasValue accepts.
                    if (p.Key.HasValue() && p.Value != null && p.Value.ToString().HasValue())
                    {
                        string friendlyKey = Utils.PrepLabel(Utils.GetCamelCaseName(p.Key));
                        string friendlyValue = Utils.ParsePropertyValues(p.Value.ToString());

                        // The export clip entry is parsed into EventSpecificDetails instead of
                        // being listed as a row. Each later entry with this label replaces the
                        // earlier result.
                        if (string.Equals(friendlyKey, EXPORT_DETAILS_KEY))
                        {
                            EventSpecificDetails = EventDetailsExportClips.ParseEventData(friendlyValue);
                        }
                        else if (friendlyKey.Contains(EVENT_DETAILS_TIME_KEY) && IsBookmarkEventProperty)
                        {
                            // For bookmark events, time values are rebuilt from the raw value in
                            // local time. TryParse's result is not checked, so unparseable text
                            // starts from DateTime.MinValue before conversion.
                            DateTime.TryParse(p.Value.ToString(), out DateTime clipTime);
                            friendlyValue = clipTime.ToLocalTime().ToString();
                            sourceDetails.Add(new EventViewerEventDetailModel(friendlyKey, friendlyValue));
                        }
                        else
                        {
                            sourceDetails.Add(new EventViewerEventDetailModel(friendlyKey, friendlyValue));
                        }
                    }
                }
            }

            // Assigned only once the list is complete, so the property never holds a partial list.
            EventSourceDetails = sourceDetails;
        }

        private void AddEventDetailModel(IList<EventViewerEventDetailModel> details, string propertyValue, string propertyLabel)
        {
            if (propertyValue.HasValue())
            {
                details.Add(new EventViewerEventDetailModel(propertyLabel, propertyValue));
            }
        }

        /// <summary>
        /// Writes one line per fixed value that has one, passing the value as the single format
        /// argument of its label string. It then writes one line per non-null property. Property
        /// labels here come from PrepLabel on the raw key, unlike GetAdditionalDetails, and empty
        /// property values still get a line.
        /// </summary>
        public string GetDetailsText()
        {
            var sb = new System.Text.StringBuilder();
            AddDetailsTextLine(sb, FriendlySituationType, PhoenixStrings.EventViewerItemDetailsTypeLabel);
            AddDetailsTextLine(sb, Status, PhoenixStrings.EventViewerItemDetailsStatusLabel);
            AddDetailsTextLine(sb, FriendlyTime.ToLocalTime().ToString(), PhoenixStrings.EventViewerItemDetailsTimeLabel);
            AddDetailsTextLine(sb, SourceName, PhoenixStrings.EventViewerItemDetailsNameLabel);
            AddDetailsTextLine(sb, FriendlySeverity.ToString(), PhoenixStrings.EventViewerItemDetailsSeverityLabel);
            AddDetailsTextLine(sb, Ip, PhoenixStrings.EventViewerItemDetailsIPLabel);
            AddDetailsTextLine(sb, DeviceType, PhoenixStrings.EventViewerItemDetailsDeviceTypeLabel);
            AddDetailsTextLine(sb, FriendlyUsername, PhoenixStrings.EventViewerItemDetailsUserNameLabel);

            if (Properties != null)
            {
                foreach (var p in Properties)
                {
                    if (p.Value == null)
                    {
                        continue;
                    }

                    var friendlyKey = Utils.PrepLabel(p.Key);
                    var friendlyValue = string.Empty;
                    // Matches substrings of the label, so every label containing "time" is
                    // converted when the event is a bookmark event.
                    if (friendlyKey.Contains(EVENT_PROPERTIES_TIME_KEY) && IsBookmarkEventProperty)
                    {
                        // Null property values are skipped at the top of this loop, so ToString
                        // is safe here.
                        DateTime.TryParse(p.Value.ToString(), out DateTime clipTime);
                        friendlyValue = clipTime.ToLocalTime().ToString();
                    }
                    else if (friendlyKey.Contains(EVENT_PROPERTIES_EXPORT_CLIPS_KEY))
                    {
                        // Export clip data is reformatted with local clip times. On any exception,
                        // such as JSON that does not deserialize into a clip list, the exception
                        // is logged and the plain parsed value is used.
                        try
                        {
                            friendlyValue =
                                AddExportClipDetails(Utils.ParsePropertyValues(p.Value.ToString()));
                        }
                        catch (Exception e)
                        {
                            Log.DebugException(e);
                            friendlyValue = Utils.ParsePropertyValues(p.Value.ToString());
                        }
                        
                    }
                    else
                    {
                        friendlyValue = Utils.ParsePropertyValues(p.Value.ToString());
                    }

                    // JSON values are pretty-printed before they are appended, and this also
                    // applies to the export clip output.
                    if (JsonFormatter.IsJson(friendlyValue))
                    {
                        friendlyValue = JsonFormatter.FormatJson(friendlyValue);
                    }

                    sb.AppendLine($"{friendlyKey} {friendlyValue}");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// formatText receives the value as its only format argument. Values that HasValue rejects
        /// produce no line.
        /// </summary>
        private void AddDetailsTextLine(System.Text.StringBuilder sb, string propertyValue, string formatText)
        {
            if (propertyValue.HasValue())
            {
                sb.AppendLine(string.Format(formatText, propertyValue));
            }
        }

        /// <summary>
        /// Tries sources in order: SourceName if set, then the name from Actions, then
        /// SourceDeviceId. A failing Actions call is logged and treated as giving no name. The
        /// result is null when the first two yield nothing and SourceDeviceId is null.
        /// </summary>
        private async Task<string> GetSourceNameLazyAsync()
        {
            string sourceName = string.Empty;

            if (SourceName.HasValue())
            {
                sourceName = SourceName;
            }
            else if (_actions != null)
            {
                try
                {
                    sourceName = await _actions.GetFriendlySourceNameAsync();
                }
                catch (Exception e)
                {
                    Log.DebugException(e);
                }
            }

            if (sourceName.IsNullOrEmpty())
            {
                sourceName = SourceDeviceId;
            }

            return sourceName;
        }

        /// <summary>
        /// Deserializes the clip list and rewrites each start and end time as local-time text. It
        /// returns the list serialized and pretty-printed under the data_source_name, start_time
        /// and end_time keys. A time that fails to parse becomes the text of DateTime.MinValue
        /// converted to local time. JSON null yields a null list and the loop throws, and
        /// GetDetailsText catches that.
        /// </summary>
        private string AddExportClipDetails(string exportClipList)
        {
            List<ExportEventClipProperties> exportProperties =
                JsonConvert.DeserializeObject<List<ExportEventClipProperties>>(exportClipList);
            foreach (ExportEventClipProperties clipProperties in exportProperties)
            {
                DateTime.TryParse(clipProperties.ClipStartTime, out DateTime startTimeOut);
                startTimeOut = startTimeOut.ToLocalTime();
                clipProperties.ClipStartTime = startTimeOut.ToString();
                DateTime.TryParse(clipProperties.ClipEndTime, out DateTime endTimeOut);
                endTimeOut = endTimeOut.ToLocalTime();
                clipProperties.ClipEndTime = endTimeOut.ToString();
            }
            return JsonFormatter.FormatJson(JsonConvert.SerializeObject(exportProperties));
        }

        #endregion
    }

    /// <summary>
    /// Maps one exported clip to and from its JSON keys. The times are held as strings, and
    /// AddExportClipDetails rewrites them in place.
    /// </summary>
    public class ExportEventClipProperties
    {
        [JsonProperty(PropertyName = "data_source_name")]
        public string DataSourceName { get; set; }


        [JsonProperty(PropertyName = "start_time")]
        public string ClipStartTime { get; set; }

        [JsonProperty(PropertyName = "end_time")]
        public string ClipEndTime { get; set; }
    }
}
