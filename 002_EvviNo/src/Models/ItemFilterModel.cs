using System;
using IxdeNor.Services.VxSdk.Types;
using Prism.Mvvm;

namespace EvviNo.Models
{
    /// <summary>
    /// Filter of the alarm list as the filter bar edits it; it starts letting every event through.
    /// </summary>
    public class ItemFilterModel : BindableBase
    {
        private DateTime _from = DateTime.MinValue;
        private DateTime _to = DateTime.MaxValue;
        private int _severityMin = 1;
        private int _severityMax = Const.MaxSeverity;
        private FilterCameraType _filterCameraType;
        private string _eventType;

        /// <summary>
        /// Local times; the list compares them in UTC.
        /// </summary>
        public DateTime From
        {
            get => _from;
            set => SetProperty(ref _from, value);
        }

        public DateTime To
        {
            get => _to;
            set => SetProperty(ref _to, value);
        }

        public int SeverityMin
        {
            get => _severityMin;
            set => SetProperty(ref _severityMin, value);
        }

        public int SeverityMax
        {
            get => _severityMax;
            set => SetProperty(ref _severityMax, value);
        }

        public FilterCameraType FilterCameraType
        {
            get => _filterCameraType;
            set => SetProperty(ref _filterCameraType, value);
        }

        /// <summary>
        /// A situation type; one that is not a PelnoNix type lets every type through.
        /// </summary>
        public string EventType
        {
            get => _eventType;
            set => SetProperty(ref _eventType, value);
        }
    }
}
