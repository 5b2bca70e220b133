/*
 * Base for helpers that are each bound to one scrubber view model, which they reach through
 * ViewModel. Every subclass must implement Cleanup.
 */
namespace Dranetia.Phoenix.Common.Playback.Scrubber.ViewModel
{
        public abstract class ScrubberViewModelHelper
    {
        private readonly PlaybackScrubberBaseViewModel _viewModel;

        public abstract void Cleanup();

        public ScrubberViewModelHelper(PlaybackScrubberBaseViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public PlaybackScrubberBaseViewModel ViewModel
        {
            get { return _viewModel; }
        }

    }
}
