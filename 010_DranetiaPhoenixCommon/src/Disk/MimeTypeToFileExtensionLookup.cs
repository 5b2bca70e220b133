/*
 * Maps four MIME types, compared case-insensitively with the invariant culture, to file extensions
 * that start with a dot.
 */
using System;

namespace Dranetia.Phoenix.Common.Disk
{
    public static class MimeTypeToFileExtensionLookup
    {
        public static string GetFileExtension(string mimeType)
        {
            if (mimeType.Equals("application/x-esri-gdb", StringComparison.InvariantCultureIgnoreCase))
                return ".geodatabase";

            if (mimeType.Equals("image/png", StringComparison.InvariantCultureIgnoreCase))
                return ".png";

            if (mimeType.Equals("image/jpeg", StringComparison.InvariantCultureIgnoreCase))
                return ".jpg";

            if (mimeType.Equals("image/x-dwg", StringComparison.InvariantCultureIgnoreCase))
                return ".dwg";

            // The fallback has no dot, so id "a" with an unrecognized type yields the filename
            // "aunknown".
            return "unknown";
        }
    }
}
