/*
 * Media player driven from the UI: it opens a source asynchronously, plays, stops and closes, and
 * raises MediaFailed.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Audio
{
	public interface IMediaPlayer
    {
        Uri MediaSource { get; }

        int TotalSeconds { get; }

        event EventHandler<ExceptionEventArgs> MediaFailed;

        void CloseFromUI();

        Task<bool> OpenFromUIAsync(Uri source);

        void PlayFromUI();

        void StopFromUI();
    }
}
