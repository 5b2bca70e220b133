using System.ComponentModel;

namespace Dranetia.Serenity.Interfaces.Custom
{
    /// <summary>
    /// Map Settings
    /// </summary>
    public interface ISerMapSettings : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets a value indicating whether [show hover info].
        /// </summary>
        /// <value><c>true</c> if [show hover info]; otherwise, <c>false</c>.</value>
        bool ShowHoverInfo { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show camera numbers].
        /// </summary>
        /// <value><c>true</c> if [show camera numbers]; otherwise, <c>false</c>.</value>
        bool ShowCameraNumbers { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [center on alarm].
        /// </summary>
        /// <value><c>true</c> if [center on alarm]; otherwise, <c>false</c>.</value>
        bool CenterOnAlarm { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [switch map on alarm].
        /// </summary>
        /// <value><c>true</c> if [switch map on alarm]; otherwise, <c>false</c>.</value>
        bool SwitchMapOnAlarm { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [switch automatically].
        /// </summary>
        /// <value><c>true</c> if [switch automatically]; otherwise, <c>false</c>.</value>
        bool SwitchAutomatically { get; set; }

        /// <summary>
        /// Gets or sets the zoom level.
        /// </summary>
        /// <value>The zoom level.</value>
        int MapZoomLevel { get; set; }

        /// <summary>
        /// Gets or sets the size of the marker.
        /// </summary>
        /// <value>The size of the marker.</value>
        int MarkerSize { get; set; }

        /// <summary>
        /// Gets or sets the color of the background.
        /// </summary>
        /// <value>The color of the background.</value>
        uint BackgroundColor { get; set; }

        /// <summary>
        /// Gets or sets the color of the camera number.
        /// </summary>
        /// <value>The color of the camera number.</value>
        uint CameraNumberColor { get; set; }

        /// <summary>
        /// Gets or sets the is dirty flag.  This may not go into the client data file, just used for updating.
        /// </summary>
        /// <value>The is dirty flag.</value>
        bool IsDirty { get; set; }
    }
}
