/*
 * Event configuration whose four values are all nullable, so each one can be unset independently
 * of the others.
 */
namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigEvent : IModifiableResource
    {
        int? AggregatedEventLimit { get; set; }

        int? LocalEventLimit { get; set; }

        int? MaxEvents { get; set; }

        bool? WindowsEventLogging { get; set; }
    }
}
