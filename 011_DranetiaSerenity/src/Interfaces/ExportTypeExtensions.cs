/*
 * Maps an ExportType to the MIME content type string used for that export.
 */
namespace Dranetia.Serenity.Interfaces
{
    public static class ExportTypeExtensions
    {
        public static string ToContentString(this ExportType exportType)
        {
            switch (exportType)
            {
                case ExportType.AVI:
                    return "video/x-msvideo";
                case ExportType.PPX:
                    return "video/vnd.dranetia.export+ppx";
                case ExportType.QUICKTIME:
                    return "video/quicktime";
                // Any ExportType other than AVI, PPX and QUICKTIME falls through to the pef
                // content type.
                default:
                    return "video/vnd.dranetia.export+pef";
            }
        }
    }
}
