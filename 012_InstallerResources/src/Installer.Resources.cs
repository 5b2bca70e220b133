/*
 * Loads two installer header images as WPF bitmaps from an Images folder beside the running
 * assembly, building a new bitmap on every property read.
 */
using System;
using System.Windows.Media.Imaging;
using System.IO;
using System.Reflection;

namespace Installer.Resources
{
    public sealed class Images
    {
        /// <summary>
        /// The path is relative to the assembly's folder, so an assembly in C:\App resolves to
        /// C:\App\Images\ plus the file name.
        /// </summary>
        private const string HeaderLargeImageFilename = "Images\\vx-installer-header-lg.png";
        private const string HeaderSmallImageFilename = "Images\\vx-installer-header-sm.png";

        public static BitmapImage HeaderLargeImage
        {
            get
            {
                // If the location has no directory part, the null turns into a
                // DirectoryNotFoundException.
                return new BitmapImage(new Uri(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? throw new DirectoryNotFoundException("Unable to load large installer header image."), HeaderLargeImageFilename)));
            }
        }

        public static BitmapImage HeaderSmallImage
        {
            get
            {
                return new BitmapImage(new Uri(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? throw new DirectoryNotFoundException("Unable to load small installer header image."), HeaderSmallImageFilename)));
            }
        }

        public Images()
        {
            // Each getter call creates a fresh image, and Freeze makes that instance unmodifiable.
            HeaderLargeImage.Freeze();
            HeaderSmallImage.Freeze();
        }
    }
}
