using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using Dranetia.Phoenix.Common.Components;

namespace Dranetia.Phoenix.Common.Playback.Managers
{
    /// <summary>
    /// An interface that contains all the methods and properites
    /// needed to allow the user to jump to an arbitrary position within
    /// the video being played back.
    /// </summary>
    public interface IPlaybackScrubberViewModel : INotifyPropertyChanged, IDisposable
    {
        /// <summary>Gets or sets the position in the video when playing/paused.  Time returned will always use system time.</summary>
        ///
        /// <value>The position.</value>
        DateTime Position { get; set; }

        /// <summary>Gets or sets a value indicating whether the user is currently dragging the knob.</summary>
        ///
        /// <value>true if this object is dragging, false if not.</value>
        bool IsDragging { get; set; }

        /// <summary>
        /// Gets whether the scrubber is represntating live playback.
        /// </summary>
        bool IsLive { get; set; }

        /// <summary>
        /// Gets or sets the scope of the scrubber in minutes
        /// </summary>
        double ScopeInMinutes { get; set; }

        /// <summary>
        /// Gets or sets the scrubber speed
        /// </summary>
        double Speed { get; set; }

        /// <summary>
        /// Gets whether the time specified is the beginning of a clip.  This is useless if un-aware of the Data Source 
        /// that is attached to the Knob.
        /// </summary>
        bool GetClipExistsAtPosition(DateTime position, string dataSourceId = null);

        /// <summary>
        /// Gets or sets wither the knob position tool tip is always visible
        /// </summary>
        bool AlwaysShowKnobTooltip { get; set; }

        /// <summary>
        /// Defines whether or not the scruber should stay expanded after a shuttle operation
        /// {ex: JKL keys don't cause the scrubber to expand for vertical accessibility on the timejumpbar}
        /// </summary>
        bool StayExpanded { get; set; }

        /// <summary>
        /// Gets or sets whether the thumbnail tooltip is enabled.
        /// </summary>
        bool IsThumbnailTooltipEnabled { get; set; }

        /// <summary>
        /// when set to true we wont show a knob tooltip.
        /// </summary>
        bool NeverShowKnobTooltip { get; set; }

        /// <summary>
        /// Tells whether or not we ignore mouse actions, each derived viewmodel is in charge of setting and unsetting
        /// this bool.  Currently used by the TimeJumpBar, but could be used down the line by the Scrubber
        /// </summary>
        bool IgnoreMouse { get; set; }

        /// <summary>
        /// Jumps the scrubber knob to the next clip
        /// </summary>
        System.Threading.Tasks.Task JumpToNextClipAsync();

        /// <summary>
        /// Jumps the scrubber knob to the previous clip
        /// </summary>
        System.Threading.Tasks.Task JumpToPreviousClipAsync();

        /// <summary>
        /// Jumps the scrubber knob to the clip start, or if already at a clip start, to the previous clip start
        /// </summary>
        void JumpToClipStartOrPreviousClip();

        /// <summary>
        /// Jumps the scrubber knob to the clip end, or if already at a clip end, to the next clip end
        /// </summary>
        void JumpToClipEndOrNextClip();

        /// <summary>
        /// GetClipExistsAtPosition and the clip jump methods answer from the clips the model holds,
        /// so call this when those clips may have changed. Position is in system time, and the
        /// contract does not say which of AlwaysShowKnobTooltip and NeverShowKnobTooltip wins when
        /// both are true. IsLive has a setter even though its summary says "Gets". A null
        /// dataSourceId in GetClipExistsAtPosition leaves the data source to the implementation.
        /// </summary>
        void RefreshClips();

        /// <summary>
        /// DebugId is a free-form identifier with a getter and setter. Nothing in this contract
        /// reads it, so its meaning is up to each implementation.
        /// </summary>
        string DebugId { get; set; }

        #region Context Menu
        /// <summary>
        /// Gets and sets a bool indicating if the scrubber is open
        /// </summary>
        bool IsScrubberContextMenuOpen { get; set; }

        /// <summary>
        /// Gets And sets the time the mouse was clicked
        /// </summary>
        DateTime TimeOnMouseRightClickPosition { get; set; }
        #endregion Context Menu

        /// <summary>
        /// Not used by the scrubber, but now we can pass this information to the time jump bar
        /// </summary>
        void CurrentFeedbackChanged(PlaybackCommandFeedback feedback);

        /// <summary>
        /// Now we can pass the command feedback to the time jump bar, and allow the scrubber to set the visibility of 
        /// this property
        /// </summary>
        PlaybackCommandFeedback VisibleCommandFeedback { get; set; }
    }
}
