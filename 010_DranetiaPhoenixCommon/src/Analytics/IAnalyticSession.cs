/*
 * Contracts for an analytic session and a counter analytic. A session ties a data source and
 * device to its analytic behaviors, PTZ presets and supported shape types, together with the
 * designer's X and Y resolution. It can clone itself through ICloneable. A counter analytic
 * reports whether the user may reset its count and exposes an asynchronous reset that returns a
 * bool.
 */
using Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapeModels;
using Dranetia.Phoenix.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Common.Analytics
{
    public interface IAnalyticSession : ICloneable<IAnalyticSession>
    {
        string DataSourceId { get; set; }

        IList<AnalyticBehaviorModel> AnalyticBehaviors { get; }

        int DesignerXResolution { get; set; }

        int DesignerYResolution { get; set; }

        string DeviceName { get; set; }

        string DataEncodingId { get; }

        Uri Source { get; }

        string DeviceId { get; set; }

        string Id { get; set; }

        string DataSourceDisplayNameWithNumber { get; }

        IList<ObjectShapeType> SupportedObjectShapeTypes { get; }

        IList<AnalyticPresetModel> PtzPresets { get; }
    }

    public interface ICounterAnalytic
    {
        bool HasResetCountPermission { get; }

        Task<bool> ResetCount();
    }
}
