using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Extensions
{
    public static class IntExtensions
    {
        public static bool IsEvenNumber(this int value) => value % 2 == 0;
    }

    public static class ColorExtensions
    {
        /// <summary>
        /// The colour as a Win32 COLORREF (0x00BBGGRR); alpha is dropped.
        /// </summary>
        public static int ToOle(this Color color) => color.R | (color.G << 8) | (color.B << 16);
    }
}
