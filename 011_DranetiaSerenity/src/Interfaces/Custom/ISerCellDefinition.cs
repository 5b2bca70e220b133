/*
 * Position and span of one grid cell; the unsigned fields rule out negative values.
 */
using System;

namespace Dranetia.Serenity.Interfaces.Custom
{
    public interface ISerCellDefinition : IComparable
    {
        uint Index { get; set; }
        uint Row { get; set; }
        uint Column { get; set; }
        uint Height { get; set; }
        uint Width { get; set; }
    }
}
