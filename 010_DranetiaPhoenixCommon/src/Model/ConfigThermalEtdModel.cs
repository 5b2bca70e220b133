using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Settings for the thermal temperature-deviation alarm. Each setter raises a change
    /// notification only when the value actually changes. The model does not check that the lower
    /// bound is below the upper bound or that the timeout is not negative.
    /// </summary>
    public class ConfigThermalEtdModel:SeObservableObject
    {
        public ConfigThermalEtdModel()
        {
        }
        private bool _enabled;
        /// <summary>
        /// ETD functionality enabled/disabled
        /// </summary>
        public bool Enabled
        {
            get => _enabled;
            set => Set(ref _enabled, value);
        }
        private double _normalRangeLowerBound;
        /// <summary>
        ///Lower boundary of 'normal' temperature range
        /// </summary>
        public double NormalRangeLowerBound
        {
            get => _normalRangeLowerBound;
            set => Set(ref _normalRangeLowerBound, value);
        }
        private double _normalRangeUpperBound;
        /// <summary>
        /// Upper boundary of 'normal' temperature range
        /// </summary>
        public double NormalRangeUpperBound
        {
            get => _normalRangeUpperBound;
            set => Set(ref _normalRangeUpperBound, value);
        }
        private int _timeout;
        /// <summary>
        ///Time (in seconds) between end of deviation event and either pan resumption or camera recalibration
        /// </summary>
        public int Timeout
        {
            get => _timeout;
            set => Set(ref _timeout, value);
        }
    }
}
