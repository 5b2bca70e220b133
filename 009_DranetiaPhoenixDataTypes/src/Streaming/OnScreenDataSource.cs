/*
 * Wraps a data source ID as a value type whose equality, hash and text all come from that ID.
 */
using System;

namespace Dranetia.Phoenix.DataTypes.Streaming
{
    /// <summary>
    /// Defines an on screen data source.
    /// </summary>
    public class OnScreenDataSource : IEquatable<OnScreenDataSource>
    {
        public string DataSourceID { get; }

        public OnScreenDataSource(string dataSourceID)
        {
            DataSourceID = dataSourceID;
        }

        public override bool Equals(object obj)
        {
            // An argument that is not an OnScreenDataSource becomes null through the cast and
            // yields false.
            return Equals(obj as OnScreenDataSource);
        }

        public bool Equals(OnScreenDataSource other)
        {
            if (other == null)
            {
                return false;
            }
            // The IDs are compared with ordinal, case-sensitive string equality, which matches the
            // hash from GetHashCode.
            return DataSourceID.Equals(other.DataSourceID);
        }

        public override int GetHashCode()
        {
            return DataSourceID.GetHashCode();
        }

        public override string ToString()
        {
            return DataSourceID;
        }
    }
}
