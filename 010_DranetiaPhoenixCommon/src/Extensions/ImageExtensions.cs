using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Extensions
{
    public static class ImageExtensions
    {
        [DllImport("gdi32.dll", SetLastError = true)]
        static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Converts a <see cref="System.Drawing.Bitmap"/> to an ImageSource.
        /// </summary>
        /// <param name="bitmap">The <see cref="System.Drawing.Bitmap"/> to convert.</param>
        /// <returns>An ImageSource from the <see cref="System.Drawing.Bitmap"/>.</returns>
        public static ImageSource ToImageSource(this System.Drawing.Bitmap bitmap)
        {
            // GetHbitmap creates a GDI object that is not garbage collected, so it must be deleted
            // after copying or every call leaks a handle.
            var handle = bitmap.GetHbitmap();

            // CreateBitmapSourceFromHBitmap copies the pixels, so deleting the handle right after
            // is allowed.
            ImageSource source = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(handle, IntPtr.Zero, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            if (!DeleteObject(handle))
            {
                throw new Win32Exception();
            }
            // A frozen source can be used from threads other than the one that created it and is
            // no longer tracked for changes.
            if (source.CanFreeze)
            {
                source.Freeze();
            }
            return source;
        }

        /// <summary>
        /// Converts a <see cref="System.Drawing.Bitmap"/> to a Base64 string.
        /// </summary>
        /// <param name="bitmap">The <see cref="System.Drawing.Bitmap"/> to convert.</param>
        /// <param name="imageFormat">The image format to use when saving the bitmap.</param>
        /// <returns>A Base64 string representation of the <see cref="System.Drawing.Bitmap"/>.</returns>
        public static string ToBase64String(this System.Drawing.Bitmap bitmap, ImageFormat imageFormat)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, imageFormat);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// Converts a Base64 string to a <see cref="System.Drawing.Bitmap"/>.
        /// </summary>
        /// <param name="base64String">The source string to convert.</param>
        /// <returns>A new <see cref="System.Drawing.Bitmap"/> from the Base64 string.</returns>
        public static System.Drawing.Bitmap FromBase64String(this string base64String)
        {
            // The stream stays open for the life of an image loaded from it, so the result is
            // copied into a new Bitmap that no longer depends on the stream. Invalid Base64 throws
            // FormatException, and data that is not an image throws ArgumentException.
            using (var stream = new MemoryStream(Convert.FromBase64String(base64String)))
            using (var image = System.Drawing.Image.FromStream(stream))
            {
                return new System.Drawing.Bitmap(image as System.Drawing.Bitmap);
            }
        }
    }
}
