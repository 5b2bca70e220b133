/*
 * Converts a SerRect into a WPF Int32Rect, copying left, top, width and height unchanged.
 */
using Dranetia.Serenity.Resources;
using System.Windows;

namespace Dranetia.Serenity.Utils
{
    public static class SerDataTypeExtensions
    {
        public static Int32Rect ToInt32Rect(this SerRect serRect)
        {
            return new Int32Rect(serRect.Left, serRect.Top, serRect.Width, serRect.Height);
        }
    }
}
