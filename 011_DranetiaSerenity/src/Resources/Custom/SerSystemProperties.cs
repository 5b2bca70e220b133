/*
 * Json.NET converters for system property values. SerFeatureNameConverter reads and writes feature
 * names as plain strings. Its GetFeatureName maps such a string to the FeatureName enum through
 * each member's GetEnumMemberValue() result, with a VX-SKU- prefix fallback. SerTimeOfDayConverter
 * turns H:M:S text into a SerTimeOfDay and back, zero-padding each field below 10. Two creation
 * converters supply empty SerTimeRange and SerTimeTable objects.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Utils;
using System;
using System.Linq;
using Ser = Dranetia.Serenity.Interfaces.Custom;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerFeatureNameConverter : CustomCreationConverter<string>
    {
        public override string Create(Type objectType)
        {
            return String.Empty;
        }

        /// <summary>
        /// Returns the token's value only when it is a string, so number, boolean and null tokens
        /// all yield null.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return reader.Value as string;
        }

        /// <summary>
        /// Walks Enum.GetNames in order and returns the first member whose GetEnumMemberValue()
        /// equals the input exactly, using an ordinal, case-sensitive comparison.
        /// </summary>
        public static FeatureName GetFeatureName(string featureNameStr)
        {
            foreach (var name in Enum.GetNames(typeof(FeatureName)))
            {
                FeatureName featureName = (FeatureName)Enum.Parse(typeof(FeatureName), name);
                if (featureName.GetEnumMemberValue().Equals(featureNameStr))
                {
                    return featureName;
                }
            }

            // Reached only after no exact match: any string starting with VX-SKU-, such as
            // VX-SKU-A1, maps to VX_SKU. A null input skips this check and reaches the
            // ArgumentException.
            if (featureNameStr?.StartsWith("VX-SKU-") == true)
            {
                return FeatureName.VX_SKU;
            }

            throw new ArgumentException("Invalid feature name string -- unable to convert: " + featureNameStr);
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override bool CanRead
        {
            get { return true; }
        }
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var featureNameStr = value as string;
            // A null or non-string value formats as an empty string, so a JSON string is always
            // written.
            writer.WriteValue(String.Format("{0}", featureNameStr));
        }
    }

    public class SerTimeOfDayConverter : CustomCreationConverter<string>
    {
        public override string Create(Type objectType)
        {
            return String.Empty;
        }

        /// <summary>
        /// Drops any fraction after the first dot and then needs exactly three colon-separated
        /// parts, so 08:05:30.250 gives hour 8, minute 5 and second 30. Blank text or any other
        /// part count leaves a default SerTimeOfDay, and a non-numeric part makes int.Parse throw.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var timeOfDay = new SerTimeOfDay();
            var time = reader.Value as string;
            if (!String.IsNullOrWhiteSpace(time))
            {
                var times = time.Split('.');
                times = times[0].Split(':');
                if (times.Count() == 3)
                {
                    timeOfDay.Hour = int.Parse(times[0]);
                    timeOfDay.Minute = int.Parse(times[1]);
                    timeOfDay.Second = int.Parse(times[2]);
                }
            }
            return timeOfDay;
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override bool CanRead
        {
            get { return true; }
        }
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var timeofDay = value as SerTimeOfDay;
            // Each of hour, minute and second is padded to two digits only when it is below 10,
            // independently of the others. For example, 9, 5, 30 writes 09:05:30 and 14, 7, 3
            // writes 14:07:03. The value must be a SerTimeOfDay, since it is dereferenced without
            // a null check.
            if (timeofDay.Hour < 10 && timeofDay.Minute < 10 && timeofDay.Second < 10)
            {
                writer.WriteValue(String.Format("{0:00}:{1:00}:{2:00}", timeofDay.Hour, timeofDay.Minute, timeofDay.Second));
            }
            else if (timeofDay.Hour < 10 && timeofDay.Minute < 10)
            {
                writer.WriteValue(String.Format("{0:00}:{1:00}:{2}", timeofDay.Hour, timeofDay.Minute, timeofDay.Second));
            }
            else if (timeofDay.Hour < 10 && timeofDay.Second < 10)
            {
                writer.WriteValue(String.Format("{0:00}:{1}:{2:00}", timeofDay.Hour, timeofDay.Minute, timeofDay.Second));
            }
            else if (timeofDay.Minute < 10 && timeofDay.Second < 10)
            {
                writer.WriteValue(String.Format("{0}:{1:00}:{2:00}", timeofDay.Hour, timeofDay.Minute, timeofDay.Second));
            }
            else if (timeofDay.Hour < 10)
            {
                writer.WriteValue(String.Format("{0:00}:{1}:{2}", timeofDay.Hour, timeofDay.Minute, timeofDay.Second));
            }
            else if (timeofDay.Minute < 10)
            {
                writer.WriteValue(String.Format("{0}:{1:00}:{2}", timeofDay.Hour, timeofDay.Minute, timeofDay.Second));
            }
            else if (timeofDay.Second < 10)
            {
                writer.WriteValue(String.Format("{0}:{1}:{2:00}", timeofDay.Hour, timeofDay.Minute, timeofDay.Second));
            }
            else
            {
                writer.WriteValue(String.Format("{0}:{1}:{2}", timeofDay.Hour, timeofDay.Minute, timeofDay.Second));
            }
        }
    }

    internal class SerTimeRangeConverter : CustomCreationConverter<SerTimeRange>
    {
        public override SerTimeRange Create(System.Type objectType)
        {
            return new SerTimeRange();
        }
    }

    internal class SerTimeTableConverter : CustomCreationConverter<SerTimeTable>
    {
        public override SerTimeTable Create(System.Type objectType)
        {
            return new SerTimeTable();
        }
    }

}
