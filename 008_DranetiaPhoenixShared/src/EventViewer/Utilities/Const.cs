/*
 * Shared string and number constants for the event viewer, with no logic. They hold a relation
 * path, lower-case snake_case key names, sort tokens, acknowledgement state names, display sort
 * labels, and width bounds and fractions used for sizing.
 */
namespace Dranetia.Phoenix.Shared.EventViewer.Utilities
{
    public static class Const
    {
        public const string SourceDeviceRel = "/dranetia/rel/source_device";

        public const string ResourceId = "resource_id";
        public const string ResourceType = "resource_type";
        public const string AllTags = "all_tags";
        public const string Type = "type";
        public const string DataSourceId = "data_source_id";
        public const string SearchStartTime = "search_start_time";
        public const string SearchEndTime = "search_end_time";
        public const string ModifiedSince = "modified_since";
        public const string ServicePropertyId = "service_property_id";
        public const string AllPrivateTags = "all_private_tags";
        public const string SystemId = "_system_id";
        public const string SituationType = "situation_type";
        public const string Count = "count";
        public const string Start = "start";
        public const string Embed = "embed";
        public const string Sort = "sort";
        /// <summary>
        /// The advanced filter key is the single letter "q", unlike the other keys, which spell out
        /// their names.
        /// </summary>
        public const string AdvancedFilter = "q";

        /// <summary>
        /// Sort tokens join a field name and a direction with a hyphen, for example "severity" plus
        /// "desc" gives "severity-desc".
        /// </summary>
        public const string AckStateAsc = "ack_state-asc";
        public const string SeverityDesc = "severity-desc";
        public const string TimeAsc = "time-asc";

        public const string AckStateDesc = "ack_state-desc";
        public const string SeverityAsc = "severity-asc";
        public const string TimeDesc = "time-desc";

        public const string AckNeeded = "ack_needed";
        public const string Acked = "acked";
        public const string AutoAcked = "auto_acked";
        public const string NoAckNeeded = "no_ack_needed";
        public const string Silenced = "silenced";

        /// <summary>
        /// Unlike the hyphenated tokens above, these are display-style names, and "Needs Attention"
        /// contains a space.
        /// </summary>
        public const string SORT_BY_TIME = "FriendlyTime";
        public const string SORT_BY_SEVERITY = "FriendlySeverity";
        public const string SORT_BY_NEEDS_ATTENTION = "Needs Attention";
        public const string SORT_ASCENDING = "Ascending";
        public const string SORT_DESCENDING = "Descending";

        public const double MinWidth = 550;
        public const double MaxWidth = 1920;
        /// <summary>
        /// The two fractions add up to 0.9999, not 1; at MaxWidth 1920 they give about 1279.87 and
        /// 639.94.
        /// </summary>
        public const double TwoThirds = 0.6666;
        public const double OneThird = 0.3333;
        public const double WidthPad = 15;
    }
}
