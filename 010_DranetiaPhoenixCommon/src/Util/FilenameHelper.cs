/*
 * Replaces each run of invalid filename characters with one underscore and trims trailing dots, so
 * "a//b." becomes "a_b".
 */
using System.IO;

namespace Dranetia.Phoenix.Common.Util
{
    public static class FilenameHelper
    {
        public static string SanitizeFilename(string filename)
        {
            var invalidChars = Path.GetInvalidFileNameChars();
            return string.Join("_", filename.Split(invalidChars, System.StringSplitOptions.RemoveEmptyEntries)).TrimEnd('.');
        }
    }
}
