/*
 * Observable model for one scrubber scope, made of a numeric Value, a display Name and a
 * clip-request interval in whole seconds. Each setter raises a change notification only when the
 * value really changes. The constructor goes through the setters.
 */
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Playback
{
    public class PlaybackScrubberScopeModel : SeObservableObject
    {
        private double _value;

        private string _name;

        private uint _requestClipsIntervalInSeconds;
        public double Value
        {
            get
            {
                return _value;
            }
            set
            {
                // A NaN value never equals itself, so assigning NaN notifies every time.
                if(_value != value)
                {
                    _value = value;
                    NotifyPropertyChanged(nameof(Value));
                }   
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // String inequality compares contents, so assigning an equal but separate string
                // does not notify.
                if (_name != value)
                {
                    _name = value;
                    NotifyPropertyChanged(nameof(Name));
                }
            }
        }

        public uint RequestClipsIntervalInSeconds
        {
            get
            {
                return _requestClipsIntervalInSeconds;
            }
            set
            {
                if (_requestClipsIntervalInSeconds != value)
                {
                    _requestClipsIntervalInSeconds = value;
                    NotifyPropertyChanged(nameof(RequestClipsIntervalInSeconds));
                }
            }
        }

        public PlaybackScrubberScopeModel(double value, string name, uint requestClipsIntervalInSeconds)
        {
            // On a fresh instance, each non-default argument raises a notification, but nothing
            // can be listening yet.
            this.Value = value;
            this.Name = name;
            this.RequestClipsIntervalInSeconds = requestClipsIntervalInSeconds;
        }
    }
}
