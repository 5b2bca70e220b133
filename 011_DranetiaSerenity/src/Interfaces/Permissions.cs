using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// The Serenity permission paths
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum Permissions
    {
        /// <summary>
        /// Can view and control video
        /// </summary>
        [EnumMember(Value = "/surveil/video")]
        Surveil_Video,
        /// <summary>
        /// Allows user to change ptz settings
        /// </summary>
        [EnumMember(Value = "/surveil/video/ptz")]
        Surveil_Video_Ptz,
        /// <summary>
        /// Allows user to lock or unlcock a camera's ptz settings
        /// </summary>
        [EnumMember(Value = "/surveil/video/ptz/lock")]
        Surveil_Video_Ptz_Lock,
        /// <summary>
        /// Allows config of presets, auto home, tours and patterns
        /// </summary>
        [EnumMember(Value = "/surveil/video/ptz/config")]
        Surveil_Video_Ptz_Config,
        /// <summary>
        /// Allows user to create marks
        /// </summary>
        [EnumMember(Value = "/surveil/video/marks")]
        Surveil_Video_Marks,
        /// <summary>
        /// Allows user to delete markrs
        /// </summary>
        [EnumMember(Value = "/surveil/video/marks/delete")]
        Surveil_Video_Marks_Delete,
        /// <summary>
        /// Allows user to lock a mark
        /// </summary>
        [EnumMember(Value = "/surveil/video/marks/locks")]
        Surveil_Video_Marks_Locks,
        /// <summary>
        /// Allows manual alarm actions with video
        /// </summary>
        [EnumMember(Value = "/surveil/video/alarms")]
        Surveil_Video_Alarms,
        /// <summary>
        /// Allows the use of I/O on devices
        /// </summary>
        [EnumMember(Value = "/surveil/video/relays")]
        Surveil_Video_Relays,
        /// <summary>
        /// Can acknowledge alarms
        /// </summary>
        [EnumMember(Value = "/surveil/alarms")]
        Surveil_Alarms,
        /// <summary>
        /// Can activate I/O not in a monitor / view
        /// </summary>
        [EnumMember(Value = "/surveil/relays")]
        Surveil_Relays,
        /// <summary>
        /// Allows manual recording of video
        /// </summary>
        [EnumMember(Value = "/surveil/video/record")]
        Surveil_Video_Record,
        /// <summary>
        /// Role Management
        /// </summary>
        [EnumMember(Value = "/internal/admin")]
        Internal_Admin,
        /// <summary>
        /// Aggregation management
        /// </summary>
        [EnumMember(Value = "/internal/aggregator")]
        Internal_Aggregator,
        /// <summary>
        /// Internal System
        /// </summary>
        [EnumMember(Value = "/internal/user")]
        Internal_User,
        /// <summary>
        /// Allows user to launch from specific tabs
        /// </summary>
        [EnumMember(Value = "/surveil/video/launchtabs")]
        Surveil_Video_Launchtabs,
        /// <summary>
        /// Allows user to create clips
        /// </summary>
        [EnumMember(Value = "/invest/clips")]
        Invest_Clips,
        /// <summary>
        /// Allows user to lock and unlock clips as a PRI-EXPORT
        /// </summary>
        [EnumMember(Value = "/invest/clips/priexports")]
        Invest_Clips_Priexports,
        /// <summary>
        /// Allows user to lock and unlock clips as an export clip
        /// </summary>
        [EnumMember(Value = "/invest/clips/exports")]
        Invest_Clips_Exports,
        /// <summary>
        /// Allows user to lock and unlock clips using the lock flag
        /// </summary>
        [EnumMember(Value = "/invest/clips/locks")]
        Invest_Clips_Locks,
        /// <summary>
        /// Allows user to create PTZ marks
        /// </summary>
        [EnumMember(Value = "/invest/clips/marks")]
        Invest_Clips_Marks,
        /// <summary>
        /// Allows user to lock and unlock PTZ marks
        /// </summary>
        [EnumMember(Value = "/invest/clips/marks/locks")]
        Invest_Clips_Marks_Locks,
        /// <summary>
        /// Allows user to delete an EXPORT clip
        /// </summary>
        [EnumMember(Value = "/invest/clips/exports/delete")]
        Invest_Clips_Exports_Delete,
        /// <summary>
        /// Allows user to lock and unlock an EXPORT clip
        /// </summary>
        [EnumMember(Value = "/invest/clips/exports/protect")]
        Invest_Clips_Exports_Protect,
        /// <summary>
        /// Allows user to use maps and enables world widget
        /// </summary>
        [EnumMember(Value = "/plugin/usemap")]
        Plugin_Usemap,
        /// <summary>
        /// Allows user to view maps
        /// </summary>
        [EnumMember(Value = "/plugin/usemap/view")]
        Plugin_Usemap_View,
        /// <summary>
        /// Allows user to view markers on map
        /// </summary>
        [EnumMember(Value = "/plugin/usemap/view/markers")]
        Plugin_Usemap_View_Markers,
        /// <summary>
        /// Allows user to configure maps
        /// </summary>
        [EnumMember(Value = "/plugin/usemap/view/config")]
        Plugin_Usemap_View_Config,
        /// <summary>
        /// Allows user to use the EntryController contextual widget
        /// </summary>
        [EnumMember(Value = "/plugin/useec")]
        Plugin_Useec,
        /// <summary>
        /// Allows the user to create and assign tags
        /// </summary>
        [EnumMember(Value = "/dev/tags")]
        Dev_Tags,
        /// <summary>
        /// Allows the user to view information about the system license
        /// </summary>
        [EnumMember(Value = "/dev/licenses")]
        Dev_Licenses,
        /// <summary>
        /// Allows the user to add or remove I/O
        /// </summary>
        [EnumMember(Value = "/dev/io")]
        Dev_IO,
        /// <summary>
        /// Allows the user to view software versions
        /// </summary>
        [EnumMember(Value = "/dev/software")]
        Dev_Software,
        /// <summary>
        /// Allows the user to adjust the misc settings in Serenity
        /// </summary>
        [EnumMember(Value = "/dev/settings")]
        Dev_Settings,
        /// <summary>
        /// Allows the user to create and edit a monitorwall
        /// </summary>
        [EnumMember(Value = "/dev/monitorwalls")]
        Dev_Monitorwalls,
        /// <summary>
        /// Allows the user to view monitors assigned to displays
        /// </summary>
        [EnumMember(Value = "/dev/displays")]
        Dev_Displays,
        /// <summary>
        /// Allows the user to view generated reports
        /// </summary>
        [EnumMember(Value = "/super/reports")]
        Super_Reports,
        /// <summary>
        /// Grants the user rights to create, update, and delete PTZ presets
        /// </summary>
        [EnumMember(Value = "/super/ptzpresets")]
        Super_Ptzpresets,
        /// <summary>
        /// Allows the user to create, use and delete tours
        /// </summary>
        [EnumMember(Value = "/super/tours")]
        Super_Tours,
        /// <summary>
        /// Grants the user rights to view view-workspaces
        /// </summary>
        [EnumMember(Value = "/super/viewworkspaces")]
        Super_Viewworkspaces,
        /// <summary>
        /// Allows the user to view view-workspaces the user engineered
        /// </summary>
        [EnumMember(Value = "/super/managedworkspaces")]
        Super_Managedworkspaces,
        /// <summary>
        /// Grants the user rights to view engineered workspaces and manager workspaces
        /// </summary>
        [EnumMember(Value = "/super/workspaces")]
        Super_Workspaces,
        /// <summary>
        /// Allows the user to view and download user events, this includes logins, monitor changes etc
        /// </summary>
        [EnumMember(Value = "/super/viewusrevents")]
        Super_Viewusrevents,
        /// <summary>
        /// Grants the user access to the Multiview service
        /// </summary>
        [EnumMember(Value = "/super/multiview")]
        Super_Multiview,
        /// <summary>
        /// Grants the user access to view the system events viewer
        /// </summary>
        [EnumMember(Value = "/events/viewsysevents")]
        Events_Viewsysevents,
        /// <summary>
        /// Grants the user access to acknowledge alarms and launch alarm action events
        /// </summary>
        [EnumMember(Value = "/events/handle")]
        Events_Handle,
        /// <summary>
        /// Grants the user access to the source settings tab in the events config section
        /// </summary>
        [EnumMember(Value = "/events/settings")]
        Events_Settings,
        /// <summary>
        /// Grants the user access to view and change status in user accounts
        /// </summary>
        [EnumMember(Value = "/usr/accounts")]
        Usr_Accounts,
        /// <summary>
        /// Grants user access to view and change roles in user accounts
        /// </summary>
        [EnumMember(Value = "/usr/accounts/assignroles")]
        Usr_Accounts_Assignroles,
        /// <summary>
        /// Grants the user access to access aggregated users accounts
        /// </summary>
        [EnumMember(Value = "/usr/accounts/aggregator")]
        Usr_Accounts_Aggregator,
        /// <summary>
        /// Grants the user access to resetpw
        /// </summary>
        [EnumMember(Value = "/usr/resetpw")]
        Usr_Resetpw,
        /// <summary>
        /// Allows the user access to view, create and deleted roles on the user accounts page
        /// </summary>
        [EnumMember(Value = "/usr/roles")]
        Usr_Roles,
        /// <summary>
        /// Allows the users to view the license information
        /// </summary>
        [EnumMember(Value = "/sys/licenses")]
        Sys_License,
        /// <summary>
        /// Allows the user to view and update the time zone and language for the system
        /// </summary>
        [EnumMember(Value = "/sys/locale")]
        Sys_Locale,
        /// <summary>
        /// Allows the user to see, create and change shortcuts
        /// </summary>
        [EnumMember(Value = "/sys/shortcuts")]
        Sys_Shortcuts,
        /// <summary>
        /// Allows the user to adjust the recording settings in Serenity
        /// </summary>
        [EnumMember(Value = "/sys/recording")]
        Sys_Recording,
        /// <summary>
        /// Allows the user to view the healthzap page which gives network, disk and resource information
        /// </summary>
        [EnumMember(Value = "/sys/viewhealth")]
        Sys_Viewhealth,
        /// <summary>
        /// Allows the user to view the fault tolerance configuration page
        /// </summary>
        [EnumMember(Value = "/sys/servers")]
        Sys_Servers,
        /// <summary>
        /// Allows the user to configure the active member of the failover pair
        /// </summary>
        [EnumMember(Value = "/sys/servers/members")]
        Sys_Servers_Members
    }
}
