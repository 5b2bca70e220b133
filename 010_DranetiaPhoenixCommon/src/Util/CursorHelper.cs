using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Dranetia.Phoenix.Common.Util
{
    /// <summary>
    /// Makes a mouse cursor that looks like a WPF element.
    /// </summary>
    public static class CursorHelper
    {
        /// <summary>
        /// Draws the element at its laid-out size into a cursor whose hot spot is at
        /// (<paramref name="hotSpotX"/>, <paramref name="hotSpotY"/>).
        /// </summary>
        public static Cursor CreateCursor(FrameworkElement element, int hotSpotX, int hotSpotY)
        {
            element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            element.Arrange(new Rect(element.DesiredSize));

            var width = (int)System.Math.Ceiling(element.RenderSize.Width);
            var height = (int)System.Math.Ceiling(element.RenderSize.Height);
            var bitmap = new RenderTargetBitmap(System.Math.Max(width, 1), System.Math.Max(height, 1), 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(element);

            byte[] png;
            using (var pngStream = new MemoryStream())
            {
                var encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmap));
                encoder.Save(pngStream);
                png = pngStream.ToArray();
            }

            // A .cur file holding one PNG image: the 6-byte header, one 16-byte directory entry
            // (with the hot spot where an icon has planes and bit count), then the image.
            var cursorStream = new MemoryStream();
            var writer = new BinaryWriter(cursorStream);
            writer.Write((short)0);
            writer.Write((short)2);
            writer.Write((short)1);
            writer.Write((byte)(width >= 256 ? 0 : width));
            writer.Write((byte)(height >= 256 ? 0 : height));
            writer.Write((byte)0);
            writer.Write((byte)0);
            writer.Write((short)hotSpotX);
            writer.Write((short)hotSpotY);
            writer.Write(png.Length);
            writer.Write(6 + 16);
            writer.Write(png);
            writer.Flush();
            cursorStream.Position = 0;

            return new Cursor(cursorStream);
        }
    }
}
