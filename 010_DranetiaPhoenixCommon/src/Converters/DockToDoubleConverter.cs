/*
 * Dock converter that returns a configured double for each side.
 */
namespace Dranetia.Phoenix.Common.Converters
{
    public class DockToDoubleConverter : DockConverter<double>
    {
    }
}
