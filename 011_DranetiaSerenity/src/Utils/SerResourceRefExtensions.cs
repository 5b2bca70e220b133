/*
 * Builds an ID for a resource reference, prefixing the given system ID and "_" when one is
 * supplied, so "S1" and "7" give "S1_7"; a null reference gives null.
 */
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Utils
{
    public static class SerResourceRefExtensions
    {
        public static string GetUniqueId(this SerResourceRef serResourceRef, string systemId)
        {
            if (serResourceRef == null)
            {
                return null;
            }

            return systemId != null
                ? systemId + "_" + serResourceRef.Id
                : serResourceRef.Id;
        }
    }
}
