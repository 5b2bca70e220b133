/*
 * Exposes a list of alarm input resources through a getter with no setter.
 */
using System.Collections.Generic;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerAlarmInputs
    {
        IList<ISerAlarmInput> Alarms { get; }
    }
}
