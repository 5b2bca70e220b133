/*
 * Turns any ISerNewExport into the concrete SerNewExport type, throwing on null.
 */
using System;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Utils
{
    internal static class SerNewExportExtensions
    {
        public static SerNewExport ToSerNewExport(this ISerNewExport newExport)
        {
            if (newExport == null)
            {
                throw new ArgumentNullException(nameof(newExport));
            }

            // An instance already of the concrete type is returned itself, not copied, so later
            // changes affect the caller's object; otherwise the four properties are copied into a
            // new one.
            var result = newExport as SerNewExport;
            if (result == null)
            {
                result = new SerNewExport
                {
                    Export_Clips = newExport.Export_Clips,
                    Format = newExport.Format,
                    Name = newExport.Name,
                    Protect = newExport.Protect
                };
            }

            return result;
        }
    }
}
