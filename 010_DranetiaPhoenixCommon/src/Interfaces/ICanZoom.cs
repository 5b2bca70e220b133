/*
 * Something that can be zoomed by a delta, exposing the element that is zoomed.
 */
using System.Windows;

namespace Dranetia.Phoenix.Common.Interfaces
{
    public interface ICanZoom
    {
        FrameworkElement ZoomableElement { get; }

        void Zoom(double zoomDelta);
    }
}
