/*
 * Extension helpers that read typed values out of an event's property dictionary and choose
 * display names for events. The Try methods report a missing or unreadable property by returning
 * false. The friendly-name methods try sources in a fixed order: export name, service name,
 * embedded device and, in the async variant, a device lookup and the raw device ID, appending an
 * alarm index when one is present. The dictionary helpers at the end return the first of several
 * candidate keys that is present.
 */
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Serialization;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Resources;
using Dranetia.Serenity.Resources.Custom;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Utils
{
    public static class SerEventExtensions
    {
        const string PROPERTIES_KEY_EXPORT_NAME = "export_name";
        const string PROPERTIES_KEY_ALARM_NAME = "alarm_name";
        const string ALARM_INDEX = "alarm_index";

        public static bool TryGetRequestId(this ISerEvent evnt, out Guid requestId)
        {
            // A missing "request_id" gives a null value, which fails the GUID parse below.
            var val = evnt.Properties.TryGetValue("request_id", out var raw) ? raw?.ToString() : null;
            // Any stored value is compared by its text, so a Guid object and a GUID string both
            // parse; on failure requestId is Guid.Empty.
            if (!Guid.TryParse(val, out requestId))
            {
                Log.DebugFormat1("Event request_id was not a GUID ({0})", val);
                return false;
            }

            return true;
        }

        public static bool TryGetPayloadDataType(this ISerEvent evnt, out DataType payloadType)
        {
            if (!evnt.Properties.ContainsKey("data_type"))
            {
                // A missing key still assigns LaunchViews but returns false, so the out value only
                // means something when the result is true.
                payloadType = DataType.LaunchViews;
                return false;
            }

            var val = evnt.Properties["data_type"]?.ToString();
            // Matching ignores case; a failed parse leaves the enum's default value in
            // payloadType.
            if (!Enum.TryParse(val, true, out payloadType))
            {
                Log.Debug("Event payload type not found.");
                return false;
            }

            return true;
        }

        public static bool TryGetTabUpdateData(this ISerEvent evnt, out ISerTabUpdate payload)
        {
            payload = null;
            if (!evnt.Properties.ContainsKey("data"))
                return false;

            var val = evnt.Properties["data"]?.ToString();
            // Only JsonSerializationException is caught below; any other exception from the
            // deserializer reaches the caller.
            try
            {
                // Deserializing to the interface ISerTabUpdate relies on these converters to build
                // concrete objects; a new set is created on each call.
                var serTab3Converter = new SerTabUpdateConverter();
                var serHeaderConverter = new SerCommonHeaderConverter();
                var serCellConverter = new SerCellConverter();
                var serTab3ListConverter = new SerTabConverter();
                var serGridDefinitionConverter = new SerCellGridDefinitionConverter();
                var serCellDefinitionConverter = new SerCellDefinitionConverter();
                var serPlaybackConverter = new SerPlaybackStateConverter();
                var serPtzConverter = new SerPtzStateConverter();
                var serExportClipConverter = new SerExportClipConverter();
                payload = SerializationHelper.DeserializeObjectUsingJsonConvert<ISerTabUpdate>
                ( 
                    val, 
                    serTab3Converter, serHeaderConverter, serCellConverter, serTab3ListConverter, 
                    serGridDefinitionConverter, serCellDefinitionConverter, serPlaybackConverter, 
                    serPtzConverter, 
                    serExportClipConverter
                );
            }
            catch (JsonSerializationException ex)
            {
                Log.Error($"Could not deserialize ISerTabUpdate from string: {val}.", ex);
                return false;
            }

            return true;
        }

        public static bool IsClientPushEvent(this ISerEvent evnt)
        {
            // Matching is exact and case-sensitive; a null event or a null situation type gives
            // false.
            return evnt.IsEventType("system/client_push");
        }

        public static bool IsClientPushAckEvent(this ISerEvent evnt)
        {
            return evnt.IsEventType("system/client_push_ack");
        }

        public static int GetAlarmIndexFromProperties(this ISerEvent serEvent)
        {
            string alarmIndex = null;
            // A null property set, a missing key or text that is not an integer all give -1, e.g.
            // "3" gives 3 but "x" gives -1; the name helpers below treat -1 as no index.
            if (serEvent.Properties?.TryGetValue(ALARM_INDEX, out var value) ?? false)
            {
                alarmIndex = value.ToString();
            }

            if (alarmIndex == null)
            {   return -1;      }

            if (!int.TryParse(alarmIndex, out var alarmIndexValue))
            {   return -1;     }

            return alarmIndexValue;
        }

        public static bool IsAlarm(this ISerEvent serEvent)
        {
            if (serEvent == null)
            {   return false;    }

            // Only the exact, case-sensitive state ack_needed counts, and a null event is never an
            // alarm.
            return (serEvent.Ack_State == "ack_needed");
        }

        static bool IsEventType(this ISerEvent serEvent, string situationType)
        {
            if ((null == serEvent) || (null == serEvent.Situation_Type))
            {   return false;    }

            return serEvent.Situation_Type.Equals(situationType);
        }

        public static string GetFriendlySourceUser(this ISerEvent serEvent)
        {
            var sourceUserName = serEvent?.Source_User_Name;
            
            if (sourceUserName.HasValue())
            {   // strip @local from the end of the name if it's there
                // Example: user@local and user@LOCAL both become user, and because everything from
                // the match onward is removed, user@localhost also becomes user; a@b@local is kept
                // since its first '@' is not the matched one, and a name starting with @local is
                // kept.
                var ndxLocal = sourceUserName?.LastIndexOf("@local", StringComparison.OrdinalIgnoreCase) ?? -1;
                if (ndxLocal > 0 && sourceUserName.IndexOf('@') == ndxLocal)
                {   sourceUserName = sourceUserName.Remove(ndxLocal);                   }
            }

            return sourceUserName;
        }

        public static string GetFriendlySourceName(this ISerEvent serEvent)
        {
            string sourceName = null;

            // 1) SituationType = system/export_deleted:
            if (serEvent.Situation_Type.Equals("system/export_deleted"))
            {   // namely do not put EventSource: <RecordingSourceDevice>
                // For a deleted export the export name is preferred; an empty one falls through to
                // the later sources.
                sourceName = serEvent.Properties[PROPERTIES_KEY_EXPORT_NAME]?.ToString();
                if (sourceName.HasValue())
                {   return sourceName;            }
            }

            // A non-null service name wins even when it is empty, since only null moves on.
            if ((sourceName = serEvent.GetServiceNameFromProperties()) != null)
            {   return sourceName;            }

            if (null != serEvent.EmbeddedDevice)
            {   // description trims existing names
                var ndxAlarm = serEvent.GetAlarmIndexFromProperties();
                // With an alarm index the trimmed name gets a suffix, e.g. " Door " with index 2
                // gives "Door-2"; without one the name is returned as it is, untrimmed and
                // possibly null.
                sourceName = ndxAlarm == -1 ? serEvent.EmbeddedDevice.Name : string.Format("{0}-{1}", serEvent.EmbeddedDevice.Name?.Trim(), ndxAlarm);
                return sourceName;
            }

            // Empty rather than null marks that no source was found.
            return string.Empty;
        }

        public static async Task<string> GetFriendlySourceNameAsync(this ISerEvent serEvent)
        {
            // The synchronous sources come first; the device lookup is awaited only when they give
            // nothing usable.
            var sourceName = serEvent.GetFriendlySourceName();
            if (sourceName.HasValue())
            {   return sourceName;            }

            sourceName = (await serEvent.GetSourceDeviceAsync())?.Name?.Trim();
            if (sourceName.HasValue())
            {   // description trims existing names
                var ndxAlarm = serEvent.GetAlarmIndexFromProperties();
                // Same suffix rule as for the embedded device, but here the name is already
                // trimmed in both cases.
                return ndxAlarm == -1 ? sourceName : string.Format("{0}-{1}", sourceName, ndxAlarm);
            }

            // Failing a device name, the raw device ID is shown as it is.
            if (serEvent.Source_Device_ID.HasValue())
            {   return serEvent.Source_Device_ID;            }

            sourceName = serEvent.GetFriendlySourceName();
            if (sourceName.HasValue())
            {   return sourceName;            }

            return string.Empty;
        }

        //This could be extended to other favored properties as needed
        public static string GetObjectTypeFromProperties(this IDictionary<string, object> properties)
        {
            // detection_zone_type is preferred; a present key with a null value returns null
            // without trying object_type.
            if (properties.TryGetValue("detection_zone_type", out var value)
               || properties.TryGetValue("object_type", out value))
            {
                return value?.ToString();
            }

            return null;
        }

        //WPF Top Incidents Search Filter - Uses Analytic Name from Smart Search Filter Creator
        public static string GetAnalyticNameFromProperties(this IDictionary<string, object> properties)
        {
            // Keys are tried in the order detection_zone_name, zone_name, counter_name; the first
            // present key decides, even if its value is null.
            if (properties.TryGetValue("detection_zone_name", out var value)
                || properties.TryGetValue("zone_name", out value)
                || properties.TryGetValue("counter_name", out value))
            {
                return value?.ToString();
            }

            return null;
        }

        public static string GetThresholdFromProperties(this IDictionary<string, object> properties)
        {
            // Returns the value's text form, or null when the key is absent or its value is null.
            if (properties.TryGetValue("threshold", out var value))
            {
                return value?.ToString();
            }

            return null;
        }
    }
}
