using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Phoenix.Common;
using Dranetia.Serenity.Interfaces.Custom;
using System.Runtime.Serialization;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerMapSettings : NotifyPropertyChangedBase, ISerMapSettings
    {
        #region Private Variables

        /// <summary>
        /// Map centering on alarm is on by default; every other setting starts at false or zero.
        /// </summary>
        private bool _centerOnAlarm = true;
        private bool _showHoverInfo;
        private bool _showCameraNumbers;
        private bool _switchMapOnAlarm;
        private bool _switchAutomatically;
        private int _centerOnAlarmScale;
        private int _markerSize;
        private uint _backgroundColor;
        private uint _cameraNumberColor;
        /// <summary>
        /// Set by any property change and cleared after deserialization, so only edits made after
        /// load mark the settings dirty.
        /// </summary>
        private bool _dirty;

        #endregion

        #region Properties


        /// <summary>
        /// Use true to show Hover Map Item Information, false otherwise.
        /// </summary>
        public bool ShowHoverInfo
        {
            get { return _showHoverInfo; }
            set
            {
                if (Set(ref _showHoverInfo, value))
                {
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Use true to annotate all map displayed cameras with VidSys Id.
        /// </summary>
        public bool ShowCameraNumbers
        {
            get { return _showCameraNumbers; }
            set
            {
                if (Set(ref _showCameraNumbers, value))
                {
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Use true to enable centering the map on the alarm location.
        /// </summary>
        public bool CenterOnAlarm
        {
            get { return _centerOnAlarm; }
            set
            {
                if (Set(ref _centerOnAlarm, value))
                {
                    IsDirty = true;

                    // Switching map on alarm depends on centering on alarm, so turning centering
                    // off also turns switching off, which marks the settings dirty a second time.
                    if(!value)
                    {
                        SwitchMapOnAlarm = false;
                    }
                }
            }
        }

        /// <summary>
        /// Use false to not switch map on alarm acknowledgment, true causes map to switch on any map alarm acknowledgment.
        /// </summary>
        public bool SwitchMapOnAlarm
        {
            get { return _switchMapOnAlarm; }
            set
            {
                if (Set(ref _switchMapOnAlarm, value))
                {
                    IsDirty = true;
                }
            }
        }


        /// <summary>
        /// Use to turn off the follow the hottest alarm algorithm of selecting to display map items.
        /// </summary>
        public bool SwitchAutomatically
        {
            get { return _switchAutomatically; }
            set
            {
                if (Set(ref _switchAutomatically, value))
                {
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Zoom level the map is set to when the map moves to an Alarm, Item Search, or Default map center.
        /// </summary>
        public int MapZoomLevel
        {
            // The backing field name differs from the property name; the value is the zoom level
            // used when the map recenters.
            get { return _centerOnAlarmScale; }
            set
            {
                if (Set(ref _centerOnAlarmScale, value))
                {
                    IsDirty = true;
                }
            }
        }


        /// <summary>
        /// Map Marker Size.
        /// </summary>
        public int MarkerSize
        {
            get { return _markerSize; }
            set
            {
                if (Set(ref _markerSize, value))
                {
                    IsDirty = true;
                }
            }
        }


        /// <summary>
        /// Use to retrieve and assign the Map's Background Color.
        /// </summary>
        public uint BackgroundColor
        {
            get { return _backgroundColor; }
            set
            {
                if (Set(ref _backgroundColor, value))
                {
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Use to retrieve and assign the Map's Displayed Camera Number Color.
        /// </summary>
        public uint CameraNumberColor
        {
            get { return _cameraNumberColor; }
            set
            {
                if (Set(ref _cameraNumberColor, value))
                {
                    IsDirty = true;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs after JSON population, undoing the dirty flag that the property setters raised
        /// while the values were being loaded.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            IsDirty = false;
        }
        [JsonIgnore]
        public bool IsDirty
        {
            get
            {
                return _dirty;
            }
            set
            {
                // Raises a change notification only when the flag actually changes.
                Set(ref _dirty, value);
            }
        }
        #endregion
    }

    /// <summary>
    /// Lets the serializer build the concrete settings class wherever the interface type is
    /// declared.
    /// </summary>
    internal class SerMapSettingsConverter : CustomCreationConverter<ISerMapSettings>
    {
        public override ISerMapSettings Create(System.Type objectType)
        {
            return new SerMapSettings();
        }
    }
}
