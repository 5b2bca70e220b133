/*
 * Records which cell of which monitor a user has selected, in what input mode, and when that
 * selection last changed. All five values are fixed at construction, and Clone builds a new
 * instance from them through the same constructor.
 */
using Dranetia.Phoenix.Common.Interfaces;
using System;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// This doesn't make a whole lot of sense, but we're overriding IClonable to fix its generic nature
    /// </summary>
    public class MonitorCellSelectionModel : ICloneable<MonitorCellSelectionModel>
    {
        public MonitorCellSelectionModel(int monitorIndex, int cellIndex, string username, MonitorCellInputMode inputMode, DateTime lastModifiedTime) {
            MonitorIndex = monitorIndex;
            CellIndex = cellIndex;
            Username = username;
            InputMode = inputMode;
            LastModifiedTime = lastModifiedTime;
        }

        public int MonitorIndex { get; }

        public int CellIndex { get; }

        public string Username { get; }

        public MonitorCellInputMode InputMode { get; }

        public DateTime LastModifiedTime { get; }

        public MonitorCellSelectionModel Clone()
        {
            // Passes each of the five current property values into a new instance, so the result
            // is a different object reference holding the same data.
            return new MonitorCellSelectionModel(MonitorIndex, CellIndex, Username, InputMode, LastModifiedTime);
        }
    }
}
