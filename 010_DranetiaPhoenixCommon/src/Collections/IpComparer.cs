/*
 * Orders values by their dotted-number text, such as IPv4 addresses, comparing each dot-separated
 * part as an integer. Null or empty text sorts first. Differing part counts, or any part that is
 * not an integer, fall back to culture-sensitive string comparison of the whole text.
 */
using System;
using System.Collections;

namespace Dranetia.Phoenix.Common.Collections
{
    public class IpComparer : IComparer
    {
        public int Compare(object ipAddress1, object ipAddress2)
        {
            var ipAddressStr1 = ipAddress1?.ToString();
            var ipAddressStr2 = ipAddress2?.ToString();

            if ((string.IsNullOrEmpty(ipAddressStr1)) && (string.IsNullOrEmpty(ipAddressStr2)))
            {
                return 0;
            }
            if ((string.IsNullOrEmpty(ipAddressStr1)) && (!string.IsNullOrEmpty(ipAddressStr2)))
            {
                return -1;
            }
            if ((!string.IsNullOrEmpty(ipAddressStr1)) && (string.IsNullOrEmpty(ipAddressStr2)))
            {
                return 1;
            }

            var part1 = ipAddressStr1.Split('.');
            var part2 = ipAddressStr2.Split('.');

            if (part1.Length != part2.Length)
            {
                return string.Compare(ipAddressStr1, ipAddressStr2); // Default comparison
            }

            for (var i = 0; i < part1.Length; i++)
            {
                if (!int.TryParse(part1[i], out var valueI) || !int.TryParse(part2[i], out var valueJ))
                {
                    return string.Compare(ipAddressStr1, ipAddressStr2); // Default comparison
                }
                if (valueI != valueJ)
                {
                    return valueI - valueJ;
                }
            }

            return 0; // Addresses are the same
        }
    }
}
