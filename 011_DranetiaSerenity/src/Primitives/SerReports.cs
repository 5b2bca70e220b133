/*
 * Declares the string-valued enums that describe report requests and results: which fields a
 * report holds, its output format, its processing status and the reason for it, the kind of
 * report, and a time interval. Every enum carries Json.NET's StringEnumConverter, so each value is
 * written to and read from JSON as a string rather than as its integer. The converter takes that
 * text from each member's EnumMember attribute, which is why the JSON form is lower snake case
 * while the C# identifiers are upper case. Nothing here holds state or logic; the enums only fix
 * the mapping between identifiers and wire strings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Primitives
{
    /// <summary>
    /// Names the fields that can be requested for a report. Members are grouped by a prefix shared
    /// between the identifier and its JSON text, such as datasource, device, event, gap, license,
    /// line_counter, permission, user, and are listed in alphabetical order of that text. Since no
    /// explicit numbers are given, each member's integer value is its position: ALARMINPUT_ID is 0
    /// and ALARMINPUT_NAME is 1. Inserting a member in the middle leaves every JSON string
    /// unchanged but shifts the integer of every later member.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum SerReportFieldType
    {
        /// <summary>
        /// The EnumMember text, not the identifier, is what appears in JSON: ALARMINPUT_ID is
        /// written as "alarminput_id". A member added without this attribute is written using its
        /// identifier text instead.
        /// </summary>
        [EnumMember(Value = "alarminput_id")]
        ALARMINPUT_ID,

        [EnumMember(Value = "alarminput_name")]
        ALARMINPUT_NAME,

        [EnumMember(Value = "camera_stream_bitrate")]
        CAMERA_STREAM_BITRATE,

        [EnumMember(Value = "camera_stream_encoding_id")]
        CAMERA_STREAM_ENCODING_ID,

        [EnumMember(Value = "camera_stream_format")]
        CAMERA_STREAM_FORMAT,

        [EnumMember(Value = "camera_stream_framerate")]
        CAMERA_STREAM_FRAMERATE,

        [EnumMember(Value = "camera_stream_resolution")]
        CAMERA_STREAM_RESOLUTION,

        [EnumMember(Value = "configured_max_retention")]
        CONFIGURED_MAX_RETENTION,

        [EnumMember(Value = "datasource_id")]
        DATASOURCE_ID,

        [EnumMember(Value = "datasource_ip")]
        DATASOURCE_IP,

        [EnumMember(Value = "datasource_name")]
        DATASOURCE_NAME,

        [EnumMember(Value = "datasource_number")]
        DATASOURCE_NUMBER,

        [EnumMember(Value = "datasource_recording")]
        DATASOURCE_RECORDING,

        [EnumMember(Value = "datasource_state")]
        DATASOURCE_STATE,

        [EnumMember(Value = "datasource_type")]
        DATASOURCE_TYPE,

        [EnumMember(Value = "datastorage_failover")]
        DATASTORAGE_FAILOVER,

        [EnumMember(Value = "datastorage_id")]
        DATASTORAGE_ID,

        [EnumMember(Value = "datastorage_name")]
        DATASTORAGE_NAME,

        [EnumMember(Value = "datastorage_retention")]
        DATASTORAGE_RETENTION,

        [EnumMember(Value = "datastorage_type")]
        DATASTORAGE_TYPE,

        [EnumMember(Value = "device_commissioned")]
        DEVICE_COMMISSIONED,

        [EnumMember(Value = "device_hostname")]
        DEVICE_HOSTNAME,

        [EnumMember(Value = "device_id")]
        DEVICE_ID,

        [EnumMember(Value = "device_ip")]
        DEVICE_IP,

        [EnumMember(Value = "device_model")]
        DEVICE_MODEL,

        [EnumMember(Value = "device_name")]
        DEVICE_NAME,

        [EnumMember(Value = "device_port")]
        DEVICE_PORT,

        [EnumMember(Value = "device_serial")]
        DEVICE_SERIAL,

        [EnumMember(Value = "device_state")]
        DEVICE_STATE,

        [EnumMember(Value = "device_type")]
        DEVICE_TYPE,

        [EnumMember(Value = "device_vendor")]
        DEVICE_VENDOR,

        [EnumMember(Value = "device_version")]
        DEVICE_VERSION,

        [EnumMember(Value = "event_ack_client_id")]
        EVENT_ACK_CLIENT_ID,

        [EnumMember(Value = "event_ack_client_name")]
        EVENT_ACK_CLIENT_NAME,

        [EnumMember(Value = "event_ack_state")]
        EVENT_ACK_STATE,

        [EnumMember(Value = "event_ack_time")]
        EVENT_ACK_TIME,

        [EnumMember(Value = "event_ack_user")]
        EVENT_ACK_USER,

        [EnumMember(Value = "event_id")]
        EVENT_ID,

        [EnumMember(Value = "event_severity")]
        EVENT_SEVERITY,

        [EnumMember(Value = "event_situation_type")]
        EVENT_SITUATION_TYPE,

        [EnumMember(Value = "event_source_client_id")]
        EVENT_SOURCE_CLIENT_ID,

        [EnumMember(Value = "event_source_device_id")]
        EVENT_SOURCE_DEVICE_ID,

        [EnumMember(Value = "event_source_device_name")]
        EVENT_SOURCE_DEVICE_NAME,

        [EnumMember(Value = "event_source_user_name")]
        EVENT_SOURCE_USER_NAME,

        [EnumMember(Value = "event_time")]
        EVENT_TIME,

        /// <summary>
        /// The field_group members share one prefix and differ only by suffix; this enum carries
        /// just their strings and does not define what each group contains.
        /// </summary>
        [EnumMember(Value = "field_group")]
        FIELD_GROUP,

        [EnumMember(Value = "field_group_camera_assignments")]
        FIELD_GROUP_CAMERA_ASSIGNMENTS,

        [EnumMember(Value = "field_group_privileges")]
        FIELD_GROUP_PRIVILEGES,

        [EnumMember(Value = "field_group_stream_configuration")]
        FIELD_GROUP_STREAM_CONFIGURATION,

        [EnumMember(Value = "gap_end")]
        GAP_END,

        [EnumMember(Value = "gap_filler_status")]
        GAP_FILLER_STATUS,

        [EnumMember(Value = "gap_reason")]
        GAP_REASON,

        [EnumMember(Value = "gap_start")]
        GAP_START,

        [EnumMember(Value = "license_activation_id")]
        LICENSE_ACTIVATION_ID,

        [EnumMember(Value = "license_added_on")]
        LICENSE_ADDED_ON,

        [EnumMember(Value = "license_expiration")]
        LICENSE_EXPIRATION,

        [EnumMember(Value = "license_name")]
        LICENSE_NAME,

        [EnumMember(Value = "license_remaining")]
        LICENSE_REMAINING,

        [EnumMember(Value = "license_status")]
        LICENSE_STATUS,

        [EnumMember(Value = "license_total")]
        LICENSE_TOTAL,

        [EnumMember(Value = "license_used")]
        LICENSE_USED,

        [EnumMember(Value = "line_counter_count")]
        LINE_COUNTER_COUNT,

        [EnumMember(Value = "line_counter_count_correction")]
        LINE_COUNTER_COUNT_CORRECTION,

        [EnumMember(Value = "line_counter_end_time")]
        LINE_COUNTER_END_TIME,

        [EnumMember(Value = "line_counter_in_count")]
        LINE_COUNTER_IN_COUNT,

        [EnumMember(Value = "line_counter_in_count_correction")]
        LINE_COUNTER_IN_COUNT_CORRECTION,

        [EnumMember(Value = "line_counter_name")]
        LINE_COUNTER_NAME,

        [EnumMember(Value = "line_counter_out_count")]
        LINE_COUNTER_OUT_COUNT,

        [EnumMember(Value = "line_counter_out_count_correction")]
        LINE_COUNTER_OUT_COUNT_CORRECTION,

        [EnumMember(Value = "line_counter_start_time")]
        LINE_COUNTER_START_TIME,

        [EnumMember(Value = "line_counter_type")]
        LINE_COUNTER_TYPE,

        [EnumMember(Value = "permission_dev_settings")]
        PERMISSION_DEV_SETTINGS,

        [EnumMember(Value = "permission_invest_clips")]
        PERMISSION_INVEST_CLIPS,

        [EnumMember(Value = "permission_invest_clips_marks")]
        PERMISSION_INVEST_CLIPS_MARKS,

        [EnumMember(Value = "permission_invest_clips_marks_locks")]
        PERMISSION_INVEST_CLIPS_MARKS_LOCKS,

        [EnumMember(Value = "permission_super_ptzpresets")]
        PERMISSION_SUPER_PTZPRESETS,

        [EnumMember(Value = "permission_surveil_video")]
        PERMISSION_SURVEIL_VIDEO,

        [EnumMember(Value = "permission_surveil_video_ptz")]
        PERMISSION_SURVEIL_VIDEO_PTZ,

        [EnumMember(Value = "permission_surveil_video_ptz_lock")]
        PERMISSION_SURVEIL_VIDEO_PTZ_LOCK,

        [EnumMember(Value = "permission_surveil_video_record")]
        PERMISSION_SURVEIL_VIDEO_RECORD,

        [EnumMember(Value = "permission_sys_recording")]
        PERMISSION_SYS_RECORDING,

        [EnumMember(Value = "privilege_permission")]
        PRIVILEGE_PERMISSION,

        [EnumMember(Value = "privilege_priority")]
        PRIVILEGE_PRIORITY,

        [EnumMember(Value = "privilege_restricted")]
        PRIVILEGE_RESTRICTED,

        [EnumMember(Value = "property_ids")]
        PROPERTY_IDS,

        [EnumMember(Value = "property_mods")]
        PROPERTY_MODS,

        [EnumMember(Value = "property_other")]
        PROPERTY_OTHER,

        [EnumMember(Value = "role_id")]
        ROLE_ID,

        [EnumMember(Value = "role_name")]
        ROLE_NAME,

        [EnumMember(Value = "situation_name")]
        SITUATION_NAME,

        [EnumMember(Value = "status_http")]
        STATUS_HTTP,

        [EnumMember(Value = "status_rtsp")]
        STATUS_RTSP,

        [EnumMember(Value = "status_service_state")]
        STATUS_SERVICE_STATE,

        [EnumMember(Value = "system_id")]
        SYSTEM_ID,

        [EnumMember(Value = "system_name")]
        SYSTEM_NAME,

        [EnumMember(Value = "system_num_audio_datasources")]
        SYSTEM_NUM_AUDIO_DATASOURCES,

        [EnumMember(Value = "system_num_datastorages")]
        SYSTEM_NUM_DATASTORAGES,

        [EnumMember(Value = "system_num_devices")]
        SYSTEM_NUM_DEVICES,

        [EnumMember(Value = "system_num_users")]
        SYSTEM_NUM_USERS,

        [EnumMember(Value = "system_num_video_datasources")]
        SYSTEM_NUM_VIDEO_DATASOURCES,

        [EnumMember(Value = "user_employee_id")]
        USER_EMPLOYEE_ID,

        [EnumMember(Value = "user_first_name")]
        USER_FIRST_NAME,

        [EnumMember(Value = "user_id")]
        USER_ID,

        [EnumMember(Value = "user_last_name")]
        USER_LAST_NAME,

        [EnumMember(Value = "user_name")]
        USER_NAME,

        [EnumMember(Value = "user_note")]
        USER_NOTE,

        [EnumMember(Value = "user_password_expiration")]
        USER_PASSWORD_EXPIRATION,

        [EnumMember(Value = "user_phone_number")]
        USER_PHONE_NUMBER,

        /// <summary>
        /// Last member, so it has no trailing comma; appending a member needs one added here along
        /// with its own EnumMember attribute.
        /// </summary>
        [EnumMember(Value = "user_role_names")]
        USER_ROLE_NAMES
    }

    /// <summary>
    /// Output formats for a report. CSV, written as "csv", is the only member, so its integer is 0
    /// and it is also the value of an unset SerReportFormat.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum SerReportFormat
    {
        [EnumMember(Value = "csv")]
        CSV
    }

    /// <summary>
    /// Processing states of a report. Members are alphabetical, not in lifecycle order, so FAILED
    /// is 0 and is what an uninitialized SerReportStatus holds; comparing statuses by integer says
    /// nothing about progress.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum SerReportStatus
    {
        [EnumMember(Value = "failed")]
        FAILED,

        /// <summary>
        /// The JSON text is "inprogress" with no underscore, unlike the snake case of most other
        /// members, so "in_progress" does not match it.
        /// </summary>
        [EnumMember(Value = "inprogress")]
        INPROGRESS,

        [EnumMember(Value = "pending")]
        PENDING,

        [EnumMember(Value = "successful")]
        SUCCESSFUL
    }

    /// <summary>
    /// Reasons that can accompany a report status; these types do not tie any reason to a
    /// particular status. STORAGE_FULL is 0 and therefore the default value. UNKNOWN is an ordinary
    /// member: a JSON string that matches no member is not mapped to it, and reading that string
    /// fails instead.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum SerReportStatusReason
    {
        [EnumMember(Value = "storage_full")]
        STORAGE_FULL,

        [EnumMember(Value = "storage_unauthenticated")]
        STORAGE_UNAUTHENTICATED,

        [EnumMember(Value = "storage_unavailable")]
        STORAGE_UNAVAILABLE,

        [EnumMember(Value = "unauthorized")]
        UNAUTHORIZED,

        [EnumMember(Value = "unknown")]
        UNKNOWN
    }

    /// <summary>
    /// Kinds of report, each written as the lower-case text in its attribute, for example
    /// LINE_COUNT as "line_count". The order is alphabetical, giving CAMERA the integer 0.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum SerReportType
    {
        [EnumMember(Value = "camera")]
        CAMERA,

        [EnumMember(Value = "camera_role_access")]
        CAMERA_ROLE_ACCESS,

        [EnumMember(Value = "device")]
        DEVICE,

        [EnumMember(Value = "event")]
        EVENT,

        [EnumMember(Value = "license")]
        LICENSE,

        [EnumMember(Value = "line_count")]
        LINE_COUNT,

        [EnumMember(Value = "recording_gap")]
        RECORDING_GAP,

        [EnumMember(Value = "role")]
        ROLE,

        [EnumMember(Value = "storage")]
        STORAGE,

        [EnumMember(Value = "system_status")]
        SYSTEM_STATUS,

        [EnumMember(Value = "user")]
        USER,

        [EnumMember(Value = "user_action")]
        USER_ACTION
    }

    /// <summary>
    /// Three time units in alphabetical order, so their integers (DAY 0, HOUR 1, MONTH 2) do not
    /// follow duration and cannot be compared to rank lengths.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum SerTimeInterval
    {
        [EnumMember(Value = "day")]
        DAY,

        [EnumMember(Value = "hour")]
        HOUR,

        [EnumMember(Value = "month")]
        MONTH
    }
}
