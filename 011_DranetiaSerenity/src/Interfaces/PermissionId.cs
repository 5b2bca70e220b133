using System.Runtime.Serialization;
using Newtonsoft.Json;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Interfaces
{
    /// <remarks> If a permission is renamed, it must be renamed everywhere. </remarks>
    /// <summary>
    /// This enumeration represents the available system permissions.
    /// </summary>
    [JsonConverter(typeof(AdvStringEnumConverter), PermissionId.Unknown)]
    public enum PermissionId
    {
        /// <summary>
        /// Each member maps to a path string through EnumMember. Renaming a member alone keeps the
        /// serialized path, but changing a path breaks matching with stored or server data.
        /// </summary>
        [EnumMember(Value = "/internal/admin")]
        Internal_Admin,

        /// <summary>
        /// Internal permissions come first, and their paths are prefixed with /internal.
        /// </summary>
        [EnumMember(Value = "/internal/aggregator")]
        Internal_Aggregator,

        [EnumMember(Value = "/internal/user")]
        Internal_User,

        [EnumMember(Value = "/surveil/video")]
        Surveil_Video,

        /// <summary>
        /// Nested paths like this one are separate permissions. Holding /surveil/video does not by
        /// itself imply this one.
        /// </summary>
        [EnumMember(Value = "/surveil/video/details")]
        Surveil_Video_Details,

        /// <summary>
        ///  - allows ePTZ camera control and access to the Pan/Tilt/Zoom context
        ///  menu
        /// </summary>
        [EnumMember(Value = "/surveil/video/ptz")]
        Surveil_Video_Ptz,

        [EnumMember(Value = "/surveil/video/ptz/lock")]
        Surveil_Video_Ptz_Lock,

        /// <summary>
        /// - allows the user to manually start/stop the recording of media
        /// </summary>
        [EnumMember(Value = "/surveil/video/record")]
        Surveil_Video_Record,

        [EnumMember(Value = "/surveil/video/launchtabs")]
        Surveil_Video_Launchtabs,

        /// <summary>
        /// Whether or not the user can view alarms on video widgets
        /// </summary>
        [EnumMember(Value = "/surveil/video/alarms")]
        Surveil_Video_Alarms,

        /// <summary>
        /// Whether or not the user can view relays on video widgets
        /// </summary>
        [EnumMember(Value = "/surveil/video/relays")]
        Surveil_Video_Relays,

        /// <summary>
        /// Whether or not the user can view alarms via right clicking on the widget
        /// </summary>
        [EnumMember(Value = "/surveil/alarms")]
        Surveil_Alarms,

        /// <summary>
        /// Whether or not the user can view relays via right clicking on the widget
        /// </summary>
        [EnumMember(Value = "/surveil/relays")]
        Surveil_Relays,

        [EnumMember(Value = "/surveil/sendvideo")]
        Surveil_Send_Video,

        [EnumMember(Value = "/invest/clips")]
        Invest_Clips,

        [EnumMember(Value = "/invest/clips/marks")]
        Invest_Clips_Marks,

        [EnumMember(Value = "/invest/clips/marks/locks")]
        Invest_Clips_Marks_Locks,

        /// <summary>
        /// priexports and exports are separate permission trees, each with its own manage, download
        /// and stream rights.
        /// </summary>
        [EnumMember(Value = "/invest/clips/priexports")]
        Invest_Clips_Priexports,

        [EnumMember(Value = "/invest/clips/priexports/manage")]
        Invest_Clips_Priexports_Manage,

        [EnumMember(Value = "/invest/clips/priexports/download")]
        Invest_Clips_Priexports_Download,

        [EnumMember(Value = "/invest/clips/priexports/stream")]
        Invest_Clips_Priexports_Stream,

        /// <summary>
        /// - This permission allows the user to create private exports directly to the export server view
        /// </summary>
        [EnumMember(Value = "/invest/clips/priexports/to")]
        Invest_Clips_Priexports_To,

        [EnumMember(Value = "/invest/clips/exports")]
        Invest_Clips_Exports,

        [EnumMember(Value = "/invest/clips/exports/manage")]
        Invest_Clips_Exports_Manage,

        [EnumMember(Value = "/invest/clips/exports/download")]
        Invest_Clips_Exports_Download,

        [EnumMember(Value = "/invest/clips/exports/stream")]
        Invest_Clips_Exports_Stream,

        [EnumMember(Value = "/invest/clips/edge")]
        Invest_Clips_Edge,

        /// <summary>
        /// Map plugin permissions nest under /plugin/usemap.
        /// </summary>
        [EnumMember(Value = "/plugin/usemap")]
        Plugin_Usemap,
        
        [EnumMember(Value = "/plugin/usemap/view")]
        Plugin_Usemap_View,
       
        [EnumMember(Value = "/plugin/usemap/view/markers")]
        Plugin_Usemap_View_Markers,
        
        [EnumMember(Value = "/plugin/usemap/view/config")]
        Plugin_Usemap_View_Config,


        [EnumMember(Value = "/super/myreports")]
        Super_Myreports,

        [EnumMember(Value = "/super/ptzpresets")]
        Super_Ptzpresets,

        [EnumMember(Value = "/super/tours")]
        Super_Tours,

        [EnumMember(Value = "/super/viewworkspaces")]
        Super_Viewworkspaces,

        [EnumMember(Value = "/super/workspaces")]
        Super_Workspaces,

        [EnumMember(Value = "/super/viewusrevents")]
        Super_Viewusrevents,

        [EnumMember(Value = "/super/multiview")]
        Super_Multiview,

        [EnumMember(Value = "/events/viewsysevents")]
        Events_Viewsysevents,

        [EnumMember(Value = "/events/handle")]
        Events_Handle,

        [EnumMember(Value = "/events/settings")]
        Events_Settings,

        [EnumMember(Value = "/usr/accounts")]
        Usr_Accounts,

        [EnumMember(Value = "/usr/accounts/assignroles")]
        Usr_Accounts_Assignroles,

        [EnumMember(Value = "/usr/resetpw")]
        Usr_Resetpw,

        [EnumMember(Value = "/usr/roles")]
        Usr_Roles,

        [EnumMember(Value = "/usr/pincode")]
        Pin_Code,

        [EnumMember(Value = "/dev/tags")]
        Dev_Tags,

        [EnumMember(Value = "/dev/io")]
        Dev_IO,

        [EnumMember(Value = "/dev/licenses")]
        Dev_Licenses,

        [EnumMember(Value = "/dev/software")]
        Dev_Software,

        [EnumMember(Value = "/dev/settings")]
        Dev_Settings,

        [EnumMember(Value = "/dev/displays")]
        Dev_Displays,
        
        [EnumMember(Value = "/dev/monitorwalls")]
        Dev_Monitorwalls,

        /// <summary>
        /// The member name is singular, but the serialized path is /sys/licenses.
        /// </summary>
        [EnumMember(Value = "/sys/licenses")]
        Sys_License,

        [EnumMember(Value = "/sys/locale")]
        Sys_Locale,
        
        /// <summary>
        /// Allow a user to view shortcuts on the application launcher
        /// </summary>
        [EnumMember(Value = "/sys/shortcuts")]
        Sys_Shortcuts,

        [EnumMember(Value = "/sys/recording")]
        Sys_Recording,

        [EnumMember(Value = "/sys/viewhealth")]
        Sys_Viewhealth,

        /// <summary>
        /// Allow a user to view servers on the application launcher
        /// </summary>
        [EnumMember(Value = "/sys/servers")]
        Sys_Servers,


        /// <summary>
        /// Allows a User to view and manage the members of a cluster.  Affects Cluster Members tab.
        /// </summary>
        [EnumMember(Value = "/sys/servers/members")]
        Sys_Servers_Members,

        /// <summary>
        /// Unknown has no EnumMember value and is the fallback given to AdvStringEnumConverter for
        /// unrecognized strings. Keep it last so new permissions are added above it.
        /// </summary>
        Unknown,
    }
}
