/*
 * Converts between a bare JSON string and SerDayOfWeek, so a day appears in JSON as a value such
 * as "tue" rather than as an object.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerDayOfWeekConverter : CustomCreationConverter<string>
    {
        public override string Create(Type objectType)
        {
            return string.Empty;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var ret = new SerDayOfWeek();

            string s = reader.Value as string;
            // Null, empty or whitespace tokens leave Day null, which GetDayOfWeek later treats as
            // Sunday; for example "  " reads back as Sunday.
            if(!string.IsNullOrWhiteSpace(s))
            {
                ret.Day = s;
            }

            return ret;
        }

        public override bool CanWrite => true;

        public override bool CanRead => true;

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var dt = value as SerDayOfWeek;

            // Only the code text is written, matching the plain string that ReadJson expects.
            writer.WriteValue(dt.Day);
        }
    }
}
