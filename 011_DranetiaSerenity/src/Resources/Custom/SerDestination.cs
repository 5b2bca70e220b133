/*
 * Defines the concrete destination type and its Json.NET creation converter. Equality is based on
 * the values of its four fields, so destinations can be compared and used as hash keys.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces.Custom;

namespace Dranetia.Serenity.Resources.Custom
{
    internal class SerDestinationConverter : CustomCreationConverter<ISerDestination>
    {
        public override ISerDestination Create(System.Type objectType)
        {
            return new SerDestination();
        }
    }

    public class SerDestination : ISerDestination
    {
        public DestinationTypeEnum DestinationType { get; set; }

        public string DestinationUuid { get; set; }

        public string MonitorId { get; set; }

        public string SystemId { get; set; }

        /// <summary>
        /// Equal only to another SerDestination whose type and three strings all match; strings
        /// compare ordinally and case-sensitively, and two nulls count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var destination = obj as SerDestination;
            return destination != null &&
                DestinationType == destination.DestinationType &&
                DestinationUuid == destination.DestinationUuid &&
                MonitorId == destination.MonitorId &&
                SystemId == destination.SystemId;
        }

        /// <summary>
        /// Starts from the enum value plus 2 and multiplies in each string's hash, skipping null
        /// strings and zero hashes so that no factor zeroes the result. For example, type 1 with
        /// all strings null gives 3. Equal destinations give equal codes because both methods use
        /// the same fields.
        /// </summary>
        public override int GetHashCode()
        {
            int code = (int)DestinationType + 2;
            int? valueHash;
            valueHash = DestinationUuid?.GetHashCode();
            if (valueHash != null && valueHash != 0)
            {
                code *= (int)valueHash;
            }
            valueHash = MonitorId?.GetHashCode();
            if (valueHash != null && valueHash != 0)
            {
                code *= (int)valueHash;
            }
            valueHash = SystemId?.GetHashCode();
            if (valueHash != null && valueHash != 0)
            {
                code *= (int)valueHash;
            }
            return code;
        }
    }
}
