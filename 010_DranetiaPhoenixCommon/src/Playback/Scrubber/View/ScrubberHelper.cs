/*
 * Base class for helpers that work on a PlaybackScrubberBase. It keeps the scrubber passed to its
 * constructor and gives subclasses protected access to the scrubber's knob, scroller, knob
 * tooltip, view model and resource lookup. Each member reads the scrubber again on every access,
 * so subclasses see the element or view model the scrubber holds at that moment.
 */
using System.Windows;
using System.Windows.Controls;
using Dranetia.Phoenix.Common.Playback.Scrubber.ViewModel;

namespace Dranetia.Phoenix.Common.Playback.Scrubber.View
{
    public abstract class ScrubberHelper
    {
        #region Fields

        private readonly PlaybackScrubberBase _playbackScrubber;

        #endregion Fields

        #region Constructor

        protected ScrubberHelper(PlaybackScrubberBase playbackScrubber)
        {
            // Stored without a null check, and every protected member below dereferences it.
            _playbackScrubber = playbackScrubber;
        }

        #endregion Constructor

        #region Properties

        protected PlaybackScrubberBase PlaybackScrubber
        {
            get { return _playbackScrubber; }
        }

        protected FrameworkElement Knob
        {
            get { return _playbackScrubber.knob; }
        }

        protected ScrollViewer Scroller
        {
            get { return _playbackScrubber.scroller; }
        }
        
        protected PlaybackScrubberBaseViewModel ViewModel
        {
            get { return _playbackScrubber.ViewModel; }
        }

        #endregion Properties

        #region Methods
        
        protected object FindResource(object resourceKey)
        {
            // Delegates to the scrubber, so lookup starts at the scrubber element and climbs its
            // resource scope; WPF's FindResource throws when the key is not found.
            return _playbackScrubber.FindResource(resourceKey);
        }

        protected FrameworkElement KnobTooltip
        {
            get { return _playbackScrubber.knobTooltip; }
        }

        #endregion Methods
    }
}
