using System.Windows.Media.Imaging;
namespace Dranetia.Phoenix.Common.Ptz
{
    /// <summary>
    /// A plain property bag with no validation or change notification. Callers must keep the pixel
    /// and normalised coordinates consistent themselves.
    /// </summary>
    internal class ZoomMapModel
    {
        // Pixel width of the zoom map
        public double ZoomMapWidth { get; set; }
        // Pixel height of the zoom map
        public double ZoomMapHeight { get; set; }
        // Opacity of the zoom map
        public double BackgroundOpacity { get; set; }
        // Mouse coordinates
        public int X { get; set; }
        /// <summary>
        /// Integer pixel position, while ZX and ZY hold the same point as fractions.
        /// </summary>
        public int Y { get; set; }
        // Normalized mouse coordinates
        public double ZX { get; set; }
        public double ZY { get; set; }
        public double Col0 { get; set; }
        public double Col1 { get; set; }
        public double Col2 { get; set; }
        public double Row0 { get; set; }
        public double Row1 { get; set; }
        public double Row2 { get; set; }
        public BitmapSource PIPImage { get; set; }
    }
}
