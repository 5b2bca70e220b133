/*
 * Analytic configuration with a single settable integer resolution. Everything else it has comes
 * from IModifiableResource.
 */
namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigAnalytic : IModifiableResource
    {
        int XResolution { get; set; }
    }
}
