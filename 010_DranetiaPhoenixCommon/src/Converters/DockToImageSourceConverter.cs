/*
 * Dock converter that returns a configured image for each side.
 */
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Converters
{
    public class DockToImageSourceConverter : DockConverter<ImageSource>
    {
    }
}
