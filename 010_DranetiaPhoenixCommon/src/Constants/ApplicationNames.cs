/*
 * Executable file names of the decoder and the underlay window programs.
 */
namespace Dranetia.Phoenix.Common.Constants
{
    public static class ApplicationNames
    {
        public const string VXD = "vx_decoder.exe";
        public const string UNDERLAY_WINDOW = "UnderlayWindow.exe";
    }
}
