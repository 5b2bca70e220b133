/*
 * Request bodies that the client serializes with Json.NET when it creates or edits server
 * resources, and the property payloads of client events. JsonProperty maps each member to its wire
 * name, and JsonIgnore members are kept out of the JSON. The time-table and rule types also create
 * their nested parts (time ranges, rule triggers), so callers that only hold the interfaces can
 * build them. The edit requests copy just the editable fields of an existing resource, so its
 * other members are not sent.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A notification to add to a situation: the users and roles it goes to.
    /// </summary>
    internal class SerNewNotification : SerResourceBase
    {
        [JsonProperty(PropertyName = "user_ids")]
        public List<string> UserIds { get; set; }

        [JsonProperty(PropertyName = "role_ids")]
        public List<string> RoleIds { get; set; }
    }

    /// <summary>
    /// A data object to store for a client type.
    /// </summary>
    public class SerNewDataObjectRequest : SerResourceBase
    {
        /// <summary>
        /// Global is not set here and stays false, so a new request goes to the private link unless
        /// the caller sets Global to true.
        /// </summary>
        public SerNewDataObjectRequest(string clientType, string data)
        {
            ClientType = clientType;
            Data = data;
        }

        [JsonProperty(PropertyName = "client_type")]
        public string ClientType { get; set; }

        [JsonProperty(PropertyName = "data")]
        public string Data { get; set; }

        /// <summary>
        /// A global object is posted to the public data link, others to the private one.
        /// </summary>
        [JsonIgnore]
        public bool Global { get; set; }
    }

    /// <summary>
    /// A time table to add: its dates and weekly time ranges.
    /// </summary>
    internal class SerNewTimeTable : SerResourceBase, ISerNewTimeTable
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "start_date")]
        public string StartDate { get; set; }

        [JsonProperty(PropertyName = "end_date")]
        public string EndDate { get; set; }

        /// <summary>
        /// The list is get-only and created along with the object. Callers add ranges to it instead
        /// of assigning it, and a table with no ranges is sent with an empty list rather than null.
        /// </summary>
        [JsonProperty(PropertyName = "weekly_time_ranges")]
        public IList<ISerTimeRange> WeeklyTimeRanges { get; } = new List<ISerTimeRange>();

        /// <summary>
        /// Returns a concrete SerTimeRange for callers that only know ISerNewTimeTable. The range
        /// is not added to WeeklyTimeRanges; the caller has to add it.
        /// </summary>
        public ISerTimeRange GetNewSerTimeRange() => new SerTimeRange();

        /// <summary>
        /// Same as above, but with the day and the from/to times set. The range still has to be
        /// added to WeeklyTimeRanges by the caller.
        /// </summary>
        public ISerTimeRange GetNewSerTimeRange(DayOfWeek day, TimeSpan from, TimeSpan to) => new SerTimeRange(day, from, to);
    }

    /// <summary>
    /// A rule to add: its triggers, responses and time tables.
    /// </summary>
    internal class SerNewRule : SerResourceBase, ISerNewRule
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "enabled")]
        public bool Enabled { get; set; }

        /// <summary>
        /// Responses, time table ids and triggers all start empty, so a rule sent without any of
        /// them carries empty lists rather than nulls.
        /// </summary>
        [JsonProperty(PropertyName = "responses")]
        public List<SerResourceBase> Responses { get; set; } = new List<SerResourceBase>();

        [JsonProperty(PropertyName = "time_table_ids")]
        public List<string> TimeTableIds { get; set; } = new List<string>();

        [JsonProperty(PropertyName = "triggers")]
        public List<ISerRuleTrigger> Triggers { get; set; } = new List<ISerRuleTrigger>();

        /// <summary>
        /// Builds a trigger from a situation type and its resource references. As with time ranges,
        /// the trigger is not added to Triggers; the caller adds it.
        /// </summary>
        public ISerRuleTrigger GetNewSerRuleTrigger(string situationType, List<SerResourceRef> resourceRefs) => new SerRuleTrigger(situationType, resourceRefs);
    }

    internal class SerNewPtzPreset : SerResourceBase, ISerNewPtzPreset
    {
        /// <summary>
        /// The preset index is fixed at construction and serialized as "index".
        /// </summary>
        public SerNewPtzPreset(int index)
        {
            Index = index;
        }

        [JsonProperty(PropertyName = "index")]
        public int Index { get; set; }
    }

    internal class SerNewPixelSearch : SerResourceBase, ISerNewPixelSearch
    {
        [JsonProperty(PropertyName = "columns")]
        public int Columns { get; set; }

        [JsonProperty(PropertyName = "rows")]
        public int Rows { get; set; }

        [JsonProperty(PropertyName = "search_start_time")]
        public DateTime? SearchStartTime { get; set; }

        [JsonProperty(PropertyName = "search_end_time")]
        public DateTime? SearchEndTime { get; set; }

        [JsonProperty(PropertyName = "zones")]
        public List<SerRect> Zones { get; set; }
    }

    /// <summary>
    /// The editable fields of an analytic configuration.
    /// </summary>
    internal class SerEditAnalyticConfigRequest
    {
        /// <summary>
        /// Copies only MinConfidence, PtzPresetName and Size, so the edit body holds just these
        /// three fields and no other member of the configuration is sent. A null config throws a
        /// NullReferenceException here.
        /// </summary>
        public SerEditAnalyticConfigRequest(SerAnalyticConfig config)
        {
            MinConfidence = config.MinConfidence;
            PtzPresetName = config.PtzPresetName;
            Size = config.Size;
        }

        /// <summary>
        /// Nullable, so the copied value can be absent when the configuration had none.
        /// </summary>
        [JsonProperty(PropertyName = "min_confidence")]
        public double? MinConfidence { get; set; }

        [JsonProperty(PropertyName = "ptz_preset_name")]
        public string PtzPresetName { get; set; }

        [JsonProperty(PropertyName = "size")]
        public SerResolution Size { get; set; }
    }

    /// <summary>
    /// The editable field of an access point: its name.
    /// </summary>
    internal class SerEditAccessPointRequest
    {
        /// <summary>
        /// Only the name is copied from the access point, so no other member of it is sent.
        /// </summary>
        public SerEditAccessPointRequest(SerAccessPoint accessPoint)
        {
            Name = accessPoint.Name;
        }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// Selects a monitor cell of a monitor wall and how its input is chosen.
    /// </summary>
    internal class SerUpdateMonitorWallCellSelectionRequest : SerResourceBase
    {
        /// <summary>
        /// Monitor and cell indices are nullable, so either can be left unset while the input mode
        /// is always given.
        /// </summary>
        public SerUpdateMonitorWallCellSelectionRequest(int? monitorIndex, int? cellIndex, MonitorCellInputMode inputMode)
        {
            MonitorIndex = monitorIndex;
            CellIndex = cellIndex;
            InputMode = inputMode;
        }

        [JsonProperty(PropertyName = "monitor_index")]
        public int? MonitorIndex { get; set; }

        [JsonProperty(PropertyName = "cell_index")]
        public int? CellIndex { get; set; }

        [JsonProperty(PropertyName = "input_mode")]
        public MonitorCellInputMode InputMode { get; set; }
    }
}

namespace Dranetia.Serenity.Resources.Custom
{
    /// <summary>
    /// Properties of the event that answers a client push.
    /// </summary>
    public class SerClientPushEventProperties
    {
        /// <summary>
        /// ClientId, RequestId and Data are the event properties of a client push.
        /// </summary>
        [JsonProperty(PropertyName = "client_id")]
        public string ClientId { get; set; }

        /// <summary>
        /// A Guid rather than a string. If the JSON lacks it, it reads as Guid.Empty.
        /// </summary>
        [JsonProperty(PropertyName = "request_id")]
        public Guid RequestId { get; set; }

        [JsonProperty(PropertyName = "data")]
        public string Data { get; set; }
    }

    public class SerClientTabEventProperties
    {
        /// <summary>
        /// The tab name is set at construction and serialized as "tab_name".
        /// </summary>
        public SerClientTabEventProperties(string tabName)
        {
            TabName = tabName;
        }

        [JsonProperty(PropertyName = "tab_name")]
        public string TabName { get; set; }
    }

    public class SerClientWorkspaceEventProperties
    {
        /// <summary>
        /// The workspace name is set at construction and serialized as "workspace_name".
        /// </summary>
        public SerClientWorkspaceEventProperties(string workspaceName)
        {
            WorkspaceName = workspaceName;
        }

        [JsonProperty(PropertyName = "workspace_name")]
        public string WorkspaceName { get; set; }
    }

    public class SerClientSnoozeEventProperties
    {
        /// <summary>
        /// All four snooze properties are set at construction. snoozeTime is a plain int; the code
        /// gives it no unit.
        /// </summary>
        public SerClientSnoozeEventProperties(string snoozedEventId, string snoozedEventSituationType, DateTime snoozedEventTime, int snoozeTime)
        {
            SnoozedEventId = snoozedEventId;
            SnoozedEventSituationType = snoozedEventSituationType;
            SnoozedEventTime = snoozedEventTime;
            SnoozeTime = snoozeTime;
        }

        [JsonProperty(PropertyName = "snoozed_event_id")]
        public string SnoozedEventId { get; set; }

        [JsonProperty(PropertyName = "snoozed_event_situation_type")]
        public string SnoozedEventSituationType { get; set; }

        [JsonProperty(PropertyName = "snoozed_event_time")]
        public DateTime SnoozedEventTime { get; set; }

        [JsonProperty(PropertyName = "snooze_time")]
        public int SnoozeTime { get; set; }
    }
}
