/*
 * Orders dotted version strings part by part, comparing parts as integers when both parse and as
 * exact text otherwise. Null or empty values sort first. A differing non-numeric part falls back
 * to string comparison of the whole text. When every shared part matches, the version with more
 * parts sorts later.
 */
using System;
using System.Collections;

namespace Dranetia.Phoenix.Common.Collections
{
    public class VersionComparer : IComparer
    {
        public int Compare(object version1, object version2)
        {
            var versionStr1 = version1?.ToString();
            var versionStr2 = version2?.ToString();

            if ((string.IsNullOrEmpty(versionStr1)) && (string.IsNullOrEmpty(versionStr2)))
            {
                return 0;
            }
            if ((string.IsNullOrEmpty(versionStr1)) && (!string.IsNullOrEmpty(versionStr2)))
            {
                return -1;
            }
            if ((!string.IsNullOrEmpty(versionStr1)) && (string.IsNullOrEmpty(versionStr2)))
            {
                return 1;
            }

            var part1 = versionStr1.Split('.');
            var part2 = versionStr2.Split('.');

            var minPos = Math.Min(part1.Length, part2.Length);

            for (var i = 0; i < minPos; i++)
            {
                if (!int.TryParse(part1[i], out var valueI) || !int.TryParse(part2[i], out var valueJ))
                {
                    if (!string.Equals(part1[i], part2[i]))
                    {
                        return string.Compare(versionStr1, versionStr2); // Default comparison
                    }
                    continue;
                }

                if (valueI != valueJ)
                {
                    return valueI - valueJ;
                }
            }

            // Example: 1.2 against 1.2.0 returns 2 - 3 = -1, and 1.10 against 1.9 returns 10 - 9 =
            // 1 from the loop.
            return part1.Length - part2.Length;
        }
    }
}
