/*
 * Contract for a playback scrubber view model that raises property-change notifications and is
 * disposable. It exposes the position, live and dragging state, scope in minutes and speed. It
 * also covers clip lookup and navigation, tooltip and mouse options, context-menu state, and
 * playback command feedback.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Dranetia.Phoenix.UI.Cell.Playback;

namespace Dranetia.Phoenix.UI.Playback.Managers
{
    public interface IPlaybackScrubberViewModel : INotifyPropertyChanged, IDisposable
    {
        DateTime Position { get; set; }
        bool IsDragging { get; set; }
        bool IsLive { get; set; }
   
        double ScopeInMinutes { get; set; }
        double Speed { get; set; }
        /// <summary>
        /// dataSourceId is optional and defaults to null when callers omit it.
        /// </summary>
        bool GetClipExistsAtPosition(DateTime position, string dataSourceId = null);

        bool AlwaysShowKnobTooltip { get; set; }
        bool StayExpanded { get; set; }
        bool IsThumbnailTooltipEnabled { get; set; }
        bool IgnoreMouse { get; set; }

        /// <summary>
        /// Clip navigation comes in two forms: async methods returning Task, and synchronous
        /// methods that return nothing.
        /// </summary>
        Task JumpToNextClipAsync();
        Task JumpToPreviousClipAsync();

        void JumpToClipStartOrPreviousClip();
        void JumpToClipEndOrNextClip();

        void RefreshClips();

        string DebugId { get; set; }
        bool IsScrubberContextMenuOpen { get; set; }
        DateTime TimeOnMouseRightClickPosition { get; set; }

        /// <summary>
        /// Takes a PlaybackCommandFeedback value, while VisibleCommandFeedback is a separate
        /// settable property of the same type.
        /// </summary>
        void CurrentFeedbackChanged(PlaybackCommandFeedback feedback);
        PlaybackCommandFeedback VisibleCommandFeedback { get; set; }
    }
}
