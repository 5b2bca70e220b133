using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using Dranetia.Phoenix.Common.Util;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapeModels;

namespace Dranetia.Phoenix.Common.Analytics
{
    /// <summary>
    /// Base class for all analytic rules. Each instance gets a new GUID Id at construction, and
    /// Clone keeps that Id through CopyTo.
    /// </summary>
    public abstract class AnalyticBehaviorModel : ObjectDetectionItemModel
    {
        #region data members

        private string _id = Guid.NewGuid().ToString();
        private string _name;
        /// <summary>
        /// New behaviors start with severity 6 and with OverrideDefaultSeverity set to true.
        /// </summary>
        private int _severity = 6;
        private int _sensitivity = DEFAULT_SENSITIVITY;
        private bool _overrideDefaultSeverity = true;
        private string _associatedPresetId;
        private DeviceModel _associatedDevice;
        private DataSourceModel _associatedDataSource;
        #endregion

        #region construction and initialization

        public AnalyticBehaviorModel(IList<Point> absolutePoints, ObjectShapeType shapeType,
            ObjectDetectionType objectDetectionType, double scaleFactor)
            : base(absolutePoints, shapeType, objectDetectionType, scaleFactor)
        {
        }

        public abstract AnalyticBehaviorModel Clone();

        #endregion

        #region public properties

        /// <summary>
        /// Gets or sets the identifier for the analytic behavior.
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { Set(ref _id, value); }
        }

        /// <summary>
        /// Gets or sets the friendly-name of the analytic behavior.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Name is required")]
        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }

        /// <summary>
        /// Minimum Sensitivity: 1%
        /// Maximum Sensitivity: 100%
        /// </summary>
        public static int MIN_SENSITIVITY = 1;
        /// <summary>
        /// These are mutable statics, and the Sensitivity setter does not enforce the 1 to 100
        /// range.
        /// </summary>
        public static int MAX_SENSITIVITY = 100;
        public static int DEFAULT_SENSITIVITY = 50;

        /// <summary>
        /// The higher the sensitivity the more likely it is that the behavior is analyzed and detected (value range: 1 - 100)
        /// </summary>
        public int Sensitivity
        {
            get { return _sensitivity; }
            set { Set(ref _sensitivity, value); }
        }

        /// <summary>
        /// Gets or sets the severity level of the behavior, that should be used by the user interface, for behavior notifications, to determine how the user is alerted.
        /// </summary>
        public int Severity
        {
            get { return _severity; }
            set { Set(ref _severity, value); }
        }

        /// <summary>
        /// Indicates if the behavior has overridden the default severity of the associated analytic type.
        /// </summary>
        public bool OverrideDefaultSeverity
        {
            get { return _overrideDefaultSeverity; }
            set { Set(ref _overrideDefaultSeverity, value); }
        }

        /// <summary>
        /// Gets or sets the identifier of the PTZ preset that the behavior is relative to.
        /// </summary>
        public string AssociatedPresetId
        {
            get { return _associatedPresetId; }
            set { Set(ref _associatedPresetId, value); }
        }

        /// <summary>
        /// AssociatedPresetName is not copied by CopyTo and is not part of equality, so a clone
        /// loses it.
        /// </summary>
        public string AssociatedPresetName { get; internal set; }

        public DeviceModel AssociatedDevice
        {
            get { return _associatedDevice; }
            set { Set(ref _associatedDevice, value); }
        }

        public DataSourceModel AssociatedDataSource
        {
            get { return _associatedDataSource; }
            set { Set(ref _associatedDataSource, value);}
        }

        /// <summary>
        /// An accessor on the model layer that can be used to get the AnalyticGroupType from the ShapeType and ObjectDetectionType properties. 
        /// 
        /// Note: The objects Shape and ObjectDetectionType must be populated, prior to accessing this property or else an exception will be thrown.
        /// </summary>
        public AnalyticGroupType AnalyticGroupType
        {
            get
            {
                // Every shape type paired with Person or Vehicle maps to a group. Any other
                // pairing falls through the breaks to the exception.
                switch (ObjectShapeType)
                {
                    case ObjectShapeType.Zone:
                        switch (ObjectDetectionType)
                        {
                            case ObjectDetectionType.Person:
                                return AnalyticGroupType.PersonInZone;

                            case ObjectDetectionType.Vehicle:
                                return AnalyticGroupType.VehicleInZone;
                        }
                        break;

                    case ObjectShapeType.Counter:
                        switch (ObjectDetectionType)
                        {
                            case ObjectDetectionType.Person:
                                return AnalyticGroupType.PersonCounter;

                            case ObjectDetectionType.Vehicle:
                                return AnalyticGroupType.VehicleCounter;
                        }
                        break;

                    case ObjectShapeType.WrongWay:
                        switch (ObjectDetectionType)
                        {
                            case ObjectDetectionType.Person:
                                return AnalyticGroupType.PersonWrongWay;

                            case ObjectDetectionType.Vehicle:
                                return AnalyticGroupType.VehicleWrongWay;
                        }
                        break;
                }

                // This getter throws rather than returning a default, so bindings and callers must
                // not read it for unsupported combinations.
                throw new NotSupportedException($"The combination of {ObjectShapeType} and {ObjectDetectionType} is not supported.");
            }
        }
        #endregion

        #region public methods
        public override string ToString()
        {
            var returnValue = string.Empty;
            if (!string.IsNullOrWhiteSpace(Name))
            {
                returnValue = Name;
            }
            return returnValue;
        }

        #endregion

        #region object implementing/extending overrides

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            var compareTo = obj as AnalyticBehaviorModel;
            if (compareTo == null) return false;

            if (!base.Equals(compareTo)) return false;

            // GetEqualityHash is virtual, so subclass fields such as the angle or counter settings
            // also take part in this comparison.
            return GetEqualityHash().IsEqualityHashEqual(compareTo.GetEqualityHash());
        }

        public override int GetHashCode()
        {
            // Only Id feeds the hash code. Changing Id while the object sits in a hash set will
            // strand it there.
            return HashHelper.GetHashCode(Id);
        }
        #endregion

        #region derived class overrides

        /// <summary>
        /// AssociatedDevice and AssociatedDataSource are not copied, so clones leave them null.
        /// </summary>
        public override void CopyTo(ObjectDetectionItemModel copyTo)
        {
            base.CopyTo(copyTo);

            var analyticBehaviorModel = copyTo as AnalyticBehaviorModel;
            if (analyticBehaviorModel != null)
            {
                analyticBehaviorModel.IsEnabled = IsEnabled;
                // Id is copied along with the other fields, so a clone is the same behavior by
                // identity and equals the original.
                analyticBehaviorModel.Id = Id;
                analyticBehaviorModel.Name = Name;
                analyticBehaviorModel.Sensitivity = Sensitivity;
                analyticBehaviorModel.Severity = Severity;
                analyticBehaviorModel.OverrideDefaultSeverity = OverrideDefaultSeverity;
                analyticBehaviorModel.AssociatedPresetId = AssociatedPresetId;
            }
        }
        /// <summary>
        /// Gets a hash of the values that define the behavior.
        /// </summary>
        /// <returns>The equality hash of the behavior</returns>
        public virtual byte[] GetEqualityHash()
        {
            return HashHelper.GetEqualityHash(Id,
                Name,
                IsEnabled,
                Sensitivity,
                Severity,
                OverrideDefaultSeverity,
                AssociatedPresetId);
        }

        protected override void OnObjectShapeTypeChanged()
        {
            base.OnObjectShapeTypeChanged();
            // The derived group depends on the shape type, so a change here must notify bindings
            // of AnalyticGroupType.
            RaisePropertyChanged("AnalyticGroupType");
        }

        protected override void OnObjectDetectionTypeChanged()
        {
            base.OnObjectDetectionTypeChanged();
            RaisePropertyChanged("AnalyticGroupType");
        }

        #endregion
    }
}
