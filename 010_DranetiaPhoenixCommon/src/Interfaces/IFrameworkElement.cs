using System.Windows;
using System.Windows.Threading;

namespace Dranetia.Phoenix.Common.Interfaces
{
    /// <summary>
    /// Represents an top-level UI element that has a width and height. This is used primarily for
    /// test automation for record/playback scripting.
    /// </summary>
    public interface IFrameworkElement
    {
        /// <summary>
        /// These are the rendered sizes, which read as zero before layout.
        /// </summary>
        double ActualWidth { get; }
        double ActualHeight { get; }

        /// <summary>
        /// Touching the element must happen on this dispatcher's thread.
        /// </summary>
        Dispatcher Dispatcher { get; }

        bool IsLoaded { get; }

        /// <summary>
        /// Translates a point relative to the element into screen coordinates.
        /// </summary>
        /// <param name="point">Point to translate.</param>
        /// <returns>The translated point.</returns>
        Point PointToScreen(Point point);
    }
}
