/*
 * Exposes a getter-only list of auxiliary commands.
 */
using System.Collections.Generic;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerAuxiliaryCommands
    {
        IList<ISerAuxiliaryCommand> AuxiliaryCommands { get; }
    }
}
