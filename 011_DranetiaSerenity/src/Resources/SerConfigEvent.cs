/*
 * Event limits and Windows event logging settings for a configuration resource. Each is nullable,
 * so a value the server leaves out stays null rather than becoming zero or false.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Resources
{
    class SerConfigEvent : DirtyTrackingResource, ISerConfigEvent, IModifiableResource
    {
        #region Private Properties
        /// <summary>
        /// These backing fields exist so the setters can pass them by ref to SetTracked.
        /// </summary>
        private int? _aggregatedEventLimit;
        private int? _localEventLimit;
        private int? _maxEvents;
        private bool? _windowsEventLogging;
        #endregion Private Properties

        #region Implements ISerConfigEvent

        [JsonProperty("aggregated_event_limit")]
        public int? AggregatedEventLimit
        {
            get
            {
                return _aggregatedEventLimit;
            }

            set
            {
                // Every setter goes through SetTracked rather than assigning the field. A new
                // property needs the same pattern to take part in the DirtyTrackingResource base's
                // tracking.
                SetTracked(ref _aggregatedEventLimit, value);
            }
        }

        [JsonProperty("local_event_limit")]
        public int? LocalEventLimit
        {
            get
            {
                return _localEventLimit;
            }

            set
            {
                SetTracked(ref _localEventLimit, value);
            }
        }

        [JsonProperty("max_events")]
        public int? MaxEvents
        {
            get
            {
                return _maxEvents;
            }

            set
            {
                SetTracked(ref _maxEvents, value);
            }
        }

        [JsonProperty("windows_event_logging")]
        public bool? WindowsEventLogging
        {
            get
            {
                return _windowsEventLogging;
            }

            set
            {
                SetTracked(ref _windowsEventLogging, value);
            }
        }
        #endregion Implements ISerConfigEvent
    }
}
