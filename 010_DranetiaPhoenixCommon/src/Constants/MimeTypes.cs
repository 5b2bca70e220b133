/*
 * MIME type strings for geodatabase, PNG, JPEG and DWG drawing files.
 */
namespace Dranetia.Phoenix.Common.Constants
{
    public static class MimeTypes
    {
        public const string Gdb = "application/x-esri-gdb";
        public const string Png = "image/png";
        public const string Jpeg = "image/jpeg";
        public const string Dwg = "image/x-dwg";
    }
}
