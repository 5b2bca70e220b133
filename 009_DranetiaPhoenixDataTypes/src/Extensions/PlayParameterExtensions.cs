using System;
using NodaTime;
using Dranetia.Phoenix.DataTypes.Streaming;
using Dranetia.Phoenix.Interfaces.Streaming;

namespace Dranetia.Phoenix.DataTypes.Extensions
{
    /// <summary>
    /// Extenstion methods that make it easier to manipulate the play parameters.
    /// </summary>
    public static class PlayParameterExtensions
    {
        #region Properties
        /// <summary>
        /// Threshold to use to determine whether playback is ready to be transitioned to LIVE.
        /// </summary>
        public static readonly Duration LIVE_CLOSE_THRESHOLD = Duration.FromSeconds(10);
        #endregion

        #region Public Methods
        /// <summary>
        /// Gets whether the play directive is for live playback.
        /// </summary>
        /// <param name="param">The play parameter object whose property is being flagged.</param>
        /// <returns>True if playback is live, otherwise returns false</returns>
        public static bool IsLive(this IPlayParameter param)
        {
            // A null parameter counts as not live, so callers may pass a missing previous
            // parameter.
            if (param == null) return false;

            // An anchor at the Unix epoch marks live playback; any other anchor is a recorded
            // position.
            return param.Anchor.ToMillisSinceEpoch() == 0;
        }

        /// <summary>
        /// Whether the current playback time is within 10 seconds of the current time.
        /// </summary>
        /// <param name="param">The play parameter object whose property is being flagged.</param>
        /// <param name="clock">Time provider.</param>
        /// <returns>True if playback is 'close to' or can be transitioned to LIVE</returns>
        public static bool IsCloseToLive(this IPlayParameter param, IClock clock)
        {
            // Uses the default threshold of 10 seconds.
            return param.IsCloseToLive(clock, LIVE_CLOSE_THRESHOLD);
        }

        /// <summary>
        /// Compares the extrapolated playback position against the clock, so playback that has
        /// drifted ahead of now also counts as close.
        /// </summary>
        public static bool IsCloseToLive(this IPlayParameter param, IClock clock, Duration closeThreshold)
        {
            // A null parameter or a live one yields the clock time itself, so the difference is
            // zero and the result is true.
            var currentTime = GetCurrentPlaybackTime(param, clock);
            return (clock.GetCurrentInstant() - currentTime < closeThreshold);
        }

        public static bool IsPaused(this IPlayParameter param)
        {
            if (param == null) return false;
            // Speed zero means paused; the epsilon test treats only an exact zero (or denormal) as
            // paused, not small reverse or slow speeds.
            return Math.Abs(param.Speed) < double.Epsilon;
        }

        /// <summary>
        /// This is a logic that decides whether to do a full play instead of relying on the paramater's Initiated
        /// time stamp.  Please see description for more info on the condition.
        /// </summary>
        /// <param name="param">The play parameter object whose property is being flagged.</param>
        /// <param name="previousParameter"></param>
        /// <returns></returns>
        public static bool IsPlayTransitionNeeded(this IPlayParameter param, IPlayParameter previousParameter)
        {
            // The call to Play has this logic:
            // 1) If the last request was LIVE play and the play request is for LIVE, no play request needed (do nothing)
            // 2) If the last request was LIVE play, but the play request is not LIVE, play request needed
            // 3) If the last request was not LIVE play, but the play request is LIVE, play request needed
            // Otherwise (i.e. 4), no play request needed
            // This logic is also used to determine whether or not to do the full play request.  This because 
            // parameters coming in with an Initiated timestamp causes full play to respond both for any 
            // NON play offline transitions as well as NON play transitions online.  For instance, 
            // seek triggers a pause when transitioning offline, and play when transitioning online.
            // But scale triggers no events.
            return previousParameter == null 
                   || (param.IsLive() && !previousParameter.IsLive()
                       || !param.IsLive() && previousParameter.IsLive()
                       || param.IsLive() && previousParameter.IsPaused());

        }

        /// <summary>
        /// Makes a copy of the play parameter data type.
        /// </summary>
        /// <param name="param">The play parameter object whose property is being flagged.</param>
        /// <returns>A copy consisting of the Speed, Anchortime, Initiated date and DecoderOperation</returns>
        public static IPlayParameter MakeCopy(this IPlayParameter param)
        {
            // The scale argument is always reset to 1 and RequestTime is not carried over, so the
            // copy is not a full clone.
            return new PlayParameter(param.Speed, param.Anchor, param.Initiated, param.DecoderOperation, 1d);
        }

        #endregion

        #region Extension methods

        /// <summary>
        /// Extenstion method to create a deep copy on PlayParamter.
        /// </summary>
        /// <param name="param">The play parameter object being copied from.</param>
        /// <returns>A copy of the play parameter being copied from.</returns>
        public static PlayParameter MakeCopy(this PlayParameter param)
        {
            // Yields null if the interface copy is not a PlayParameter; the cast uses as, so no
            // exception is thrown here.
            return ((IPlayParameter)param).MakeCopy() as PlayParameter;
        }

        /// <summary>
        /// Updates the play parameter object with the play parameter object that is passed in, overwriting the content.
        /// </summary>
        /// <param name="param">The play parameter being updated</param>
        /// <param name="playParamToUpdateTo">The play parameter being used to update the object.</param>
        public static void Update(this PlayParameter param, PlayParameter playParamToUpdateTo)
        {
            // Copies every field listed below but not the scale, so the target keeps its own scale
            // value.
            param.RequestTime = playParamToUpdateTo.RequestTime;
            param.Speed = playParamToUpdateTo.Speed;
            param.Anchor = playParamToUpdateTo.Anchor;
            param.Initiated = playParamToUpdateTo.Initiated;
            param.DecoderOperation = playParamToUpdateTo.DecoderOperation;
        }

        /// <summary>
        /// Gets the current playback time based on the passed playback parameter.
        /// </summary>
        /// <param name="playbackParam">Current playback parameter.</param>
        /// <returns>The current playback time based on the current playback parameter.</returns>
        public static Instant GetCurrentPlaybackTime(this IPlayParameter playbackParam, IClock clock)
        {
            // Falls back to the system clock when no clock is given, which makes results depend on
            // real time.
            var now = clock?.GetCurrentInstant() ?? SystemClock.Instance.GetCurrentInstant();
            if (playbackParam == null || playbackParam.IsLive())
            {
                return now;
            }

            // Position = anchor + (now - initiated) * speed, in milliseconds. Example: anchor
            // 1000, initiated 5000, now 7000, speed 2 gives 1000 + 2000*2 = 5000.
            var initiatedTime = playbackParam.Initiated.ToMillisSinceEpoch();
            var speed = playbackParam.Speed;
            var anchor = playbackParam.Anchor.ToMillisSinceEpoch();

            // The cast truncates toward zero, so fractional milliseconds from non-integer speeds
            // are dropped.
            return Instant.FromUnixTimeMilliseconds((long)((now.ToMillisSinceEpoch() - initiatedTime) * speed) + anchor);
        }

        public static bool IsCurrentPlayTimeWithinRange(this PlayParameter param, IClock clock, DateTime startTime, DateTime endTime)
        {
            if (param == null) return false;

            // The playback time is UTC; startTime and endTime are compared by ticks only, so
            // callers must pass UTC values.
            var playTime = param.GetCurrentPlaybackTime(clock).ToDateTimeUtc();

            // Both ends of the range are inclusive.
            return playTime >= startTime && playTime <= endTime;
        }

        #endregion
    }
}
