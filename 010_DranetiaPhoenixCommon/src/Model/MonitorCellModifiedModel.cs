/*
 * Holds one change to a monitor cell as paired original and new values for data source, crop
 * height and width, speed, time, time anchor and X/Y/Z position, together with the system id, cell
 * index, monitor id and monitor name. The pairs are nullable and independent of each other, and
 * nothing here checks or compares them. ToString flattens every property into one line for
 * logging.
 */
using System;

namespace Dranetia.Phoenix.Common.Model
{
    public class MonitorCellModifiedModel
    {
        /// <summary>
        /// Leaves SystemId, MonitorId and MonitorName null for the life of the object, because
        /// those properties are get-only and only the other constructor assigns them.
        /// </summary>
        public MonitorCellModifiedModel()
        {
        }

        public MonitorCellModifiedModel(string systemId, int index, string monitorId, string monitorName)
        {
            SystemId = systemId;
            Index = index;
            MonitorId = monitorId;
            MonitorName = monitorName;
        }

        public bool IsFromThisClient { get; set; }
        public string SystemId { get; }
        /// <summary>
        /// Index stays settable after construction, unlike the other identifying values.
        /// </summary>
        public int Index { get; set; }
        public string MonitorId { get; }
        public string MonitorName { get; }
        /// <summary>
        /// A fresh Guid is drawn for each instance and is not a constructor argument, so two models
        /// built with identical values still print different DebugIds.
        /// </summary>
        public Guid DebugId { get; } = Guid.NewGuid();

        public string OriginalDataSourceId { get; set; }
        public string NewDataSourceId { get; set; }

        /// <summary>
        /// A null on either side of an Original/New pair means that side has no value; the class
        /// does not require both sides of a pair to be set.
        /// </summary>
        public double? OriginalCropHeight { get; set; }
        public double? NewCropHeight { get; set; }

        public double? OriginalCropWidth { get; set; }
        public double? NewCropWidth { get; set; }

        public double? OriginalSpeed { get; set; }
        public double? NewSpeed { get; set; }

        public DateTime? OriginalTime { get; set; }
        public DateTime? NewTime { get; set; }

        public DateTime? OriginalTimeAnchor { get; set; }
        public DateTime? NewTimeAnchor { get; set; }

        public int? OriginalX { get; set; }
        public int? NewX { get; set; }

        public int? OriginalY { get; set; }
        public int? NewY { get; set; }

        public int? OriginalZ { get; set; }
        public int? NewZ { get; set; }

        public override string ToString()
        {
            // Null strings and null nullable values interpolate as empty text, so an unset value
            // prints as "NewSpeed=" with nothing after it, and DateTime values use the current
            // culture's format.
            return
                $"{nameof(MonitorCellModifiedModel)}" +
                $" {nameof(DebugId)}={DebugId}" +

                $" {nameof(IsFromThisClient)}={IsFromThisClient}" +
                $" {nameof(SystemId)}={SystemId}" +
                $" {nameof(Index)}={Index}" +
                $" {nameof(MonitorId)}={MonitorId}" +
                $" {nameof(MonitorName)}={MonitorName}" +
                $" {nameof(OriginalDataSourceId)}={OriginalDataSourceId}" +
                $" {nameof(NewDataSourceId)}={NewDataSourceId}" +
                $" {nameof(OriginalCropHeight)}={OriginalCropHeight}" +
                $" {nameof(NewCropHeight)}={NewCropHeight}" +
                $" {nameof(OriginalCropWidth)}={OriginalCropWidth}" +
                $" {nameof(NewCropWidth)}={NewCropWidth}" +
                $" {nameof(OriginalSpeed)}={OriginalSpeed}" +
                $" {nameof(NewSpeed)}={NewSpeed}" +
                $" {nameof(OriginalTime)}={OriginalTime}" +
                $" {nameof(NewTime)}={NewTime}" +
                $" {nameof(OriginalTimeAnchor)}={OriginalTimeAnchor}" +
                $" {nameof(NewTimeAnchor)}={NewTimeAnchor}" +
                $" {nameof(OriginalX)}={OriginalX}" +
                $" {nameof(NewX)}={NewX}" +
                $" {nameof(OriginalY)}={OriginalY}" +
                $" {nameof(NewY)}={NewY}" +
                $" {nameof(OriginalZ)}={OriginalZ}" +
                $" {nameof(NewZ)}={NewZ}";
        }
    }
}
