/*
 * Holds one license expiration entry: a name, a description, a system name, an optional expiration
 * date, two dismissal flags and optional system and feature identifiers. Each property stores its
 * value through the base class's Set helper, with the backing field passed by reference. The
 * constructor fills every property except Dismissed, which starts false.
 */
using Dranetia.Phoenix.Common.ViewModel;

using System;

namespace Dranetia.Phoenix.Common.Dialogs.ExpirationWarning
{
    public class LicenseExpirationModel : SeObservableObject
    {
        private string _name;
        private string _description;
        private string _systemName;
        private DateTime? _expiration;
        private bool _dismissed;
        private bool _isDismissible;
        private string _systemId;
        private string _featureId;
        /// <summary>
        /// isDismissible defaults to false and both ids default to null, so a call with only four
        /// arguments builds an entry that is not dismissible and has no identifiers. The
        /// constructor assigns through the property setters, so it takes the same Set path as later
        /// changes.
        /// </summary>
        public LicenseExpirationModel(string name, string description, string systemName, DateTime? expiration, bool isDismissible = false, string systemId = null, string featureId = null)
        {
            Name = name;
            Description = description;
            SystemName = systemName;
            Expiration = expiration;
            IsDismissible = isDismissible;
            SystemId = systemId;
            FeatureId = featureId;
        }

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                Set(ref _name, value);
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }

            set
            {
                Set(ref _description, value);
            }
        }

        public string SystemName
        {
            get
            {
                return _systemName;
            }

            set
            {
                Set(ref _systemName, value);
            }
        }

        /// <summary>
        /// Nullable, so an entry can carry no expiration date; null is stored as given.
        /// </summary>
        public DateTime? Expiration
        {
            get
            {
                return _expiration;
            }

            set
            {
                Set(ref _expiration, value);
            }
        }

        /// <summary>
        /// Kept apart from IsDismissible. Nothing here checks IsDismissible when Dismissed is set,
        /// so callers must do that.
        /// </summary>
        public bool Dismissed
        {
            get
            {
                return _dismissed;
            }

            set
            {
                Set(ref _dismissed, value);
            }
        }

        public bool IsDismissible
        {
            get
            {
                return _isDismissible;
            }

            set
            {
                Set(ref _isDismissible, value);
            }
        }

        public string SystemId
        {
            get
            {
                return _systemId;
            }

            set
            {
                Set(ref _systemId, value);
            }
        }

        public string FeatureId
        {
            get
            {
                return _featureId;
            }

            set
            {
                Set(ref _featureId, value);
            }
        }
    }
}
