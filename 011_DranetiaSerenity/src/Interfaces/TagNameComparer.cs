/*
 * Treats two tags as equal when their Name strings match exactly, so "Door" and "door" stay
 * distinct. Sets, dictionaries and Distinct can use it to merge tags by name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Interfaces
{
    public class TagNameComparer : EqualityComparer<ISerTag>
    {
        public override bool Equals(ISerTag x, ISerTag y)
        {
            if (x == null)
            {
                return y == null;
            }
            if (y == null)
            {
                return false;
            }

            return string.Equals(x.Name, y.Name);
        }

        public override int GetHashCode(ISerTag obj)
        {
            // A null tag or a null Name hashes to 0, which agrees with Equals treating two null
            // names as equal.
            return obj?.Name?.GetHashCode() ?? 0;
        }
    }
}
