using System.Threading.Tasks;
using System.Windows;

namespace Dranetia.Phoenix.Common.Ptz
{
    /// <summary>
    /// Represents a viewport into a video stream.
    /// </summary>
    public interface IViewPort
    {
        /// <summary>
        /// Gets or sets the video bounds of the viewport.
        /// </summary>
        Rect CropBounds { get; set; }

        /// <summary>
        /// Gets or sets the viewports zoom level.
        /// </summary>
        double ZoomLevel { get; set; }

        /// <summary>
        /// The resolution of the video the Viewport is represented against.
        /// </summary>
        Size VideoResolution { get; set; }

        /// <summary>
        /// Updates the cropped video bounds of the viewport.
        /// </summary>
        /// <param name="xOffset">The x offset</param>
        /// <param name="yOffset">The y offset</param>
        void UpdateCropBounds(double xOffset, double yOffset);

        /// <summary>
        /// Attempts to center the viewport at the given position.  If the
        /// center results in the bounds being out of the original source video
        /// then the bounds will be centered as close as possible to the given point.
        /// </summary>
        /// <param name="center">The center to try and move too.</param>
        void UpdateCropBounds(Point center);

        /// <summary>
        /// Updates the viewport with the provided new bounds.
        /// </summary>
        /// <param name="newBounds">The new viewport bounds.</param>
        void UpdateCropBounds(Rect newBounds);

        /// <summary>
        /// Resets the viewport back to the natural resolution of the source video.
        /// </summary>
        /// <returns>A task that represents the asynchronous operation.</returns>
        Task Reset();
    }
}
