/*
 * Declares an icon check that returns bool, plus a settable logging flag.
 */
using System.Drawing;

namespace Dranetia.Phoenix.Common.Util
{
    public interface IPluginIconManager
    {
        bool AllowIcon(Bitmap smallBitmap, string iconKey);

        bool IsLoggingEnabled { get; set; }
    }
}
