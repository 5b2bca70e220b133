/*
 * Treats two data sources as equal when their ID strings match exactly (ordinal and
 * case-sensitive), so hash-based collections merge sources that share an ID.
 */
using System.Collections.Generic;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Interfaces
{
    public class DataSourceIDComparer : EqualityComparer<ISerDataSource>
    {
        public override bool Equals(ISerDataSource x, ISerDataSource y)
        {
            if (x == null)
            {
                return y == null;
            }
            if (y == null)
            {
                return false;
            }

            return string.Equals(x.ID, y.ID);
        }

        public override int GetHashCode(ISerDataSource obj)
        {
            // A null source and a null ID both hash to 0, which agrees with Equals, where two null
            // IDs also compare equal.
            return obj?.ID?.GetHashCode() ?? 0;
        }
    }
}
