/*
 * Turns any ISerNewExportTo into the concrete SerNewExportTo type, throwing ArgumentNullException
 * on null.
 */
using System;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Utils
{
    internal static class SerNewExportToExtensions
    {
        public static SerNewExportTo ToSerNewExportTo(this ISerNewExportTo newExportTo)
        {
            if (newExportTo == null)
            {
                throw new ArgumentNullException(nameof(newExportTo));
            }

            // A concrete instance is returned as the same object; any other implementation has its
            // five properties, including AlternateLocation, copied into a new SerNewExportTo.
            var result = newExportTo as SerNewExportTo;
            if (result == null)
            {
                result = new SerNewExportTo
                {
                    AlternateLocation = newExportTo.AlternateLocation,
                    ExportClips = newExportTo.ExportClips,
                    Format = newExportTo.Format,
                    Name = newExportTo.Name,
                    Protect = newExportTo.Protect
                };
            }

            return result;
        }
    }
}
