using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Dranetia.Phoenix.Common.Util
{
    /// <summary>
    /// Builds equality hashes: a SHA-256 digest of a list of values, so that two objects can be
    /// compared field by field through one byte array. Null and the empty string give different
    /// hashes, and so does the order of the values.
    /// </summary>
    public static class HashHelper
    {
        public static byte[] GetEqualityHash(params object[] values)
        {
            return AppendToEqualityHash(new byte[0], values);
        }

        public static byte[] AppendToEqualityHash(byte[] equalityHash, params object[] values)
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream, Encoding.UTF8))
            {
                writer.Write(equalityHash ?? new byte[0]);
                foreach (var value in values ?? new object[] { null })
                {
                    writer.Write(value != null);
                    if (value != null)
                    {
                        writer.Write(value.GetType().FullName);
                        writer.Write(Convert.ToString(value is DateTime dateTime ? dateTime.Ticks : value, CultureInfo.InvariantCulture));
                    }
                }
                writer.Flush();

                using (var sha = SHA256.Create())
                {
                    return sha.ComputeHash(stream.ToArray());
                }
            }
        }

        public static bool IsEqualityHashEqual(this byte[] equalityHash, byte[] other)
        {
            if (ReferenceEquals(equalityHash, other))
                return true;
            if (equalityHash == null || other == null)
                return false;
            return equalityHash.SequenceEqual(other);
        }

        public static int GetHashCode(object value)
        {
            return value?.GetHashCode() ?? 0;
        }
    }
}
