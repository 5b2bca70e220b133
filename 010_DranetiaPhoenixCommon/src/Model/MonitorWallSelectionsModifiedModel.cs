/*
 * Describes a change to a monitor wall's cell selections by holding the wall id, the selection
 * lists before and after, and whether the change came from this system; the constructor sets all
 * four once.
 */
using Dranetia.Phoenix.Common.Interfaces;
using System;
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Model
{
    public class MonitorWallSelectionsModifiedModel
    {
        public bool IsChangeFromMySystem { get; }

        public String MonitorWallId { get; }

        public IList<MonitorCellSelectionModel> OriginalMonitorCellSelections { get; }

        public IList<MonitorCellSelectionModel> NewMonitorCellSelections { get; }

        public MonitorWallSelectionsModifiedModel(string monitorWallId, IList<MonitorCellSelectionModel> originalMonitorCellSelections, IList<MonitorCellSelectionModel> newMonitorCellSelections, bool isChangeFromMySystem)
        {
            MonitorWallId = monitorWallId;
            // The lists are stored as passed rather than copied, so later edits to the caller's
            // lists show through these properties, and null is accepted.
            OriginalMonitorCellSelections = originalMonitorCellSelections;
            NewMonitorCellSelections = newMonitorCellSelections;
            IsChangeFromMySystem = isChangeFromMySystem;
        }
    }
}
