/*
 * Describes an editable analytic behavior, serialized through SerAnalyticBehaviorConverter, that
 * carries its type and enabled flag alongside separate slots for line-counter, in-zone and
 * wrong-way-zone settings.
 */
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Interfaces
{
    [Newtonsoft.Json.JsonConverter(typeof(SerAnalyticBehaviorConverter))]
    public interface ISerAnalyticBehavior : IModifiableResource
    {
        AnalyticBehaviorType BehaviorType { get; set; }

        bool Enabled { get; set; }

        string Id { get; set; }

        string Name { get; set; }

        ISerObjectLineCounter ObjectLineCounter { get; set; }

        AnalyticObjectType ObjectType { get; set; }

        ISerObjectInZone ObjectInZone { get; set; }

        ISerObjectWrongWayZone ObjectWrongWayZone { get; set; }

        /// <summary>
        /// Nullable, so a behavior can carry no severity value at all.
        /// </summary>
        int? Severity { get; set; }
    }
}
