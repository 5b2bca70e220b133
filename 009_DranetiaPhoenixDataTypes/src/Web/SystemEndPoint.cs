using System;
namespace Dranetia.Phoenix.DataTypes.Web
{
    /// <summary>
    /// Represents an endpoint of a remote system. Includes the unique system id, and the url
    /// needed to connect to that system.
    /// </summary>
    public class SystemEndPoint
    {
        /// <summary>
        /// Constructor a new SystemEndPoint object. Sets both system id and url to their member variables.
        /// </summary>
        public SystemEndPoint(string systemId, string url)
        {
            SystemId = systemId;
            Url = url;
        }

        /// <summary>
        /// The unique ID of the remote system.
        /// </summary>
        public string SystemId { get; }

        /// <summary>
        /// The endpoint URL associated with the system.
        /// </summary>
        public string Url { get; }

        /// <summary>
        /// Tests if both system IDs and URLs are equal
        /// </summary>
        public override bool Equals(object obj)
        {
            var that = obj as SystemEndPoint;
            if (that == null)
            {
                return false;
            }

            // A reference match returns early. Otherwise both fields are compared with string ==,
            // which accepts null fields, so two endpoints with null ids and urls are equal.
            return ReferenceEquals(this, obj) || (SystemId == that.SystemId && Url == that.Url);
        }

        /// <summary>
        /// Compares 2 system endpoints with special handling for null.
        /// </summary>
        public static bool operator ==(SystemEndPoint a, SystemEndPoint b)
        {
            // If the first is null, they are equal only if the second is null too.
            if (ReferenceEquals(a, null))
                return ReferenceEquals(b, null);

            // Return true if the fields match:
            return a.Equals(b);
        }

        public static bool operator !=(SystemEndPoint a, SystemEndPoint b)
        {
            // Defined through == so the two operators always agree, including on null.
            return !(a == b);
        }

        public override int GetHashCode()
        {
            // Equal endpoints give equal concatenations and so equal hashes. ("ab","c") and
            // ("a","bc") also share a hash, and Equals still tells them apart.
            return (SystemId + Url).GetHashCode();
        }
    }
}
