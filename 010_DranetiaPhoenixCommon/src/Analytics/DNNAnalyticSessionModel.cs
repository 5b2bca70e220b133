/*
 * Holds one analytic editing session for a data source: identifying data for the device and
 * source, the designer resolution, supported shape types, PTZ presets and the list of behaviors.
 * Clone deep-copies behaviors and presets through their own Clone methods, but the copy shares the
 * Source Uri and the SupportedObjectShapeTypes list. Equals first compares a byte hash of the
 * scalar fields and the three list counts. It then checks behaviors and presets with
 * IsDifferentOrderBy keyed on Id, and two sessions are equal only when both steps agree.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Dranetia.Phoenix.Common.ViewModel;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapeModels;
using Dranetia.Phoenix.Common.Interfaces;
using Dranetia.Phoenix.Common.Util;

namespace Dranetia.Phoenix.Common.Analytics
{
    public class DNNAnalyticSessionModel : SeObservableObject, IAnalyticSession, ICloneable<IAnalyticSession>
    {
        #region data members

        private string _id;
        private string _dataEncodingId;
        private string _deviceId;
        private string _dataSourceId;
        private string _dataSourceIP;
        private string _deviceName;
        private string _dataSourceName;
        private int? _dataSourceNumber;
        private Uri _source;
        private int _designerXResolution;
        private int _designerYResolution;
        private IList<ObjectShapeType> _supportedObjectShapeTypes;
        /// <summary>
        /// Starts as an empty list, but the constructor replaces it with whatever list is passed
        /// in. If that list is null, Clone throws when it calls Select on PtzPresets.
        /// </summary>
        private IList<AnalyticPresetModel> _ptzPresets = new List<AnalyticPresetModel>();

        #endregion

        public DNNAnalyticSessionModel(IEnumerable<AnalyticBehaviorModel> behaviors, IList<AnalyticPresetModel> presets)
        {
            // Behaviors are copied into a fresh ObservableCollection, while the presets keep the
            // caller's own list instance.
            AnalyticBehaviors = new ObservableCollection<AnalyticBehaviorModel>(behaviors);
            PtzPresets = presets;
        }

        public string DataSourceId
        {
            get { return _dataSourceId; }
            set { Set(ref _dataSourceId, value); }
        }

        public IList<AnalyticBehaviorModel> AnalyticBehaviors { get; }
        public int DesignerXResolution
        {
            get { return _designerXResolution; }
            set { Set(ref _designerXResolution, value); }
        }
        public int DesignerYResolution
        {
            get { return _designerYResolution; }
            set { Set(ref _designerYResolution, value); }
        }
        public string DeviceName
        {
            get { return _deviceName; }
            set { Set(ref _deviceName, value); }
        }
        public string DataEncodingId
        {
            get { return _dataEncodingId; }
            set { Set(ref _dataEncodingId, value); }
        }
        public Uri Source
        {
            get { return _source; }
            set { Set(ref _source, value); }
        }
        public string DeviceId
        {
            get { return _deviceId; }
            set { Set(ref _deviceId, value); }
        }
        public string Id
        {
            get { return _id; }
            set { Set(ref _id, value); }
        }
        public string DataSourceName
        {
            get { return _dataSourceName; }
            set { Set(ref _dataSourceName, value); }
        }
        public int? DataSourceNumber
        {
            get { return _dataSourceNumber; }
            set { Set(ref _dataSourceNumber, value); }
        }
        public string DataSourceIP
        {
            get { return _dataSourceIP; }
            set { Set(ref _dataSourceIP, value); }
        }
        /// <summary>
        /// A data source's display name. The name is chosen from DataSourceName or from DataSourceId plus the DataSourceNumber.
        /// </summary>
        public string DataSourceDisplayNameWithNumber
        {
            get
            {
                // Uses DataSourceName when HasValue reports it has a value, and DataSourceId
                // otherwise. For example, with the name null, the id "cam1" and the number 3, the
                // result is "cam1 / 3"; with no number it is just "cam1".
                var name = DataSourceName.HasValue() ? DataSourceName : DataSourceId;
                return DataSourceNumber.HasValue ? $"{name} / {DataSourceNumber}" : name;
            }
        }
        public IList<ObjectShapeType> SupportedObjectShapeTypes
        {
            get { return _supportedObjectShapeTypes; }
            set { Set(ref _supportedObjectShapeTypes, value); }
        }
        public IList<AnalyticPresetModel> PtzPresets
        {
            get { return _ptzPresets; }
            set { Set(ref _ptzPresets, value); }
        }

        /// <summary>
        /// Indicates whether the targeted device supports counting events or not.
        /// </summary>
        public bool SupportsCountingEvents { get; set; }

        #region public methods

        /// <summary>
        /// Create a copy of this object.
        /// </summary>
        /// <returns></returns>
        public IAnalyticSession Clone()
        {
            // ToList builds the cloned behaviors and presets at once, so they are not created
            // again each time the sequence is enumerated. The constructor then copies the behavior
            // list into its own collection, while the preset list is used as it is.
            return new DNNAnalyticSessionModel(AnalyticBehaviors.Select(ab => ab.Clone())
                                                                .ToList(),
                                               PtzPresets.Select(preset => preset.Clone())
                                                         .ToList())
            {
                Id = Id,
                DeviceId = DeviceId,
                DataSourceId = DataSourceId,
                DeviceName = DeviceName,
                DataSourceIP = DataSourceIP,
                DataSourceName = DataSourceName,
                DataSourceNumber = DataSourceNumber,
                DataEncodingId = DataEncodingId,
                Source = Source,
                DesignerXResolution = DesignerXResolution,
                DesignerYResolution = DesignerYResolution,
                SupportedObjectShapeTypes = SupportedObjectShapeTypes,
                SupportsCountingEvents = SupportsCountingEvents
            };
        }
        #endregion

        #region object implementing/extending overrides

        public override bool Equals(object obj)
        {
            var compareTo = obj as DNNAnalyticSessionModel;
            if (compareTo == null) return false;
            if (ReferenceEquals(this, obj)) return true;

            // The hash compares lists only by their sizes, so this step rejects quickly, and the
            // item checks that follow settle the rest. SupportedObjectShapeTypes is compared by
            // count only.
            if (!GetEqualityHash().IsEqualityHashEqual(compareTo.GetEqualityHash()))
                return false;

            if (AnalyticBehaviors.IsDifferentOrderBy(compareTo.AnalyticBehaviors,
                                                     behavior => behavior.Id)) return false;

            if (PtzPresets.IsDifferentOrderBy(compareTo.PtzPresets,
                                              preset => preset.Id)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            // Only Id is hashed, so sessions that Equals matches share a hash code.
            return HashHelper.GetHashCode(Id);
        }

        /// <summary>
        /// The counts are nullable, so a null list adds null to the hash instead of throwing. For
        /// example, two sessions with 3 behaviors each pass this step even when their behaviors
        /// differ.
        /// </summary>
        public byte[] GetEqualityHash() => HashHelper.GetEqualityHash(
            Id,
            DeviceId,
            DataSourceId,
            DataSourceIP,
            DeviceName,
            DataSourceName,
            DataSourceNumber,
            DataEncodingId,
            Source,
            DesignerXResolution,
            DesignerYResolution,
            AnalyticBehaviors?.Count,
            SupportedObjectShapeTypes?.Count,
            PtzPresets?.Count,
            SupportsCountingEvents);
        #endregion
    }
}
