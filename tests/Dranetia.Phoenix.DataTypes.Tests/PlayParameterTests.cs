/*
 * Tests how a PlayParameter, built from a rate, an anchor instant and an initiated instant, turns
 * a clock reading into a playback position. Also tests how the extension helpers classify a
 * parameter as live, close to live, paused, within a range, or needing a play transition. A fixed
 * Clock makes every expected instant exact, and Ms builds instants from milliseconds since the
 * Unix epoch.
 */
using System;
using Dranetia.Phoenix.DataTypes.Extensions;
using Dranetia.Phoenix.DataTypes.Streaming;
using Dranetia.Phoenix.Interfaces.Streaming;
using NodaTime;
using Xunit;

namespace Dranetia.Phoenix.DataTypes.Tests
{
    public class PlayParameterTests
    {
        /// <summary>
        /// A fixed IClock: GetCurrentInstant always returns the instant given to the constructor.
        /// </summary>
        private sealed class Clock : IClock
        {
            private readonly Instant _now;

            public Clock(long nowMs)
            {
                _now = Instant.FromUnixTimeMilliseconds(nowMs);
            }

            public Instant GetCurrentInstant() => _now;
        }

        private static Instant Ms(long ms) => Instant.FromUnixTimeMilliseconds(ms);

        [Fact]
        public void PlaybackPositionMovesFromTheAnchorAtTheRate()
        {
            // anchor 1000, initiated 5000, now 7000, speed 2: 1000 + 2000 * 2
            var param = new PlayParameter(2, Ms(1000), Ms(5000));

            Assert.Equal(Ms(5000), param.GetCurrentPlaybackTime(new Clock(7000)));
        }

        [Fact]
        public void LiveOrMissingParameterPlaysAtTheClockTime()
        {
            var clock = new Clock(123456);

            // The cast lets the extension methods be called on a null IPlayParameter; a null
            // parameter plays at the clock time, as a live one does.
            Assert.Equal(clock.GetCurrentInstant(), PlayParameter.CreateLivePlayParameter(200).GetCurrentPlaybackTime(clock));
            Assert.Equal(clock.GetCurrentInstant(), ((IPlayParameter)null).GetCurrentPlaybackTime(clock));
        }

        [Fact]
        public void LiveMeansAnAnchorAtTheEpoch()
        {
            // Ms(1) is one millisecond past the epoch, so that anchor already counts as not live.
            Assert.True(PlayParameter.CreateLivePlayParameter(200).IsLive());
            Assert.False(new PlayParameter(1, Ms(1), Ms(5000)).IsLive());
            Assert.False(((IPlayParameter)null).IsLive());
        }

        [Fact]
        public void CloseToLiveIsWithinTenSecondsOfNow()
        {
            var clock = new Clock(100000);

            // With rate 1 and initiated equal to now, the position is the anchor: 91000 is 9 s
            // behind the clock's 100000 and counts as close, 89000 is 11 s behind and does not.
            Assert.True(new PlayParameter(1, Ms(91000), Ms(100000)).IsCloseToLive(clock));
            Assert.False(new PlayParameter(1, Ms(89000), Ms(100000)).IsCloseToLive(clock));
        }

        [Fact]
        public void OnlyAZeroRateIsPaused()
        {
            // Any nonzero rate counts as not paused, whether it is 0.25 or negative.
            Assert.True(new PlayParameter(0, Ms(1000), Ms(2000)).IsPaused());
            Assert.False(new PlayParameter(0.25, Ms(1000), Ms(2000)).IsPaused());
            Assert.False(new PlayParameter(-1, Ms(1000), Ms(2000)).IsPaused());
        }

        [Fact]
        public void PlayTransitionIsNeededWhenLiveStateChanges()
        {
            var live = PlayParameter.CreateLivePlayParameter(0);
            var recorded = new PlayParameter(1, Ms(1000), Ms(2000));
            var pausedRecorded = new PlayParameter(0, Ms(1000), Ms(2000));

            // A transition is needed against null, from recorded to live and back, and against a
            // default-constructed parameter; two live parameters need none, and neither do playing
            // and paused recorded parameters, so a change of rate alone does not call for one.
            Assert.True(recorded.IsPlayTransitionNeeded(null));
            Assert.True(recorded.IsPlayTransitionNeeded(live));
            Assert.True(live.IsPlayTransitionNeeded(recorded));
            Assert.False(live.IsPlayTransitionNeeded(PlayParameter.CreateLivePlayParameter(0)));
            Assert.True(live.IsPlayTransitionNeeded(new PlayParameter()));
            Assert.False(recorded.IsPlayTransitionNeeded(pausedRecorded));
        }

        [Fact]
        public void PlayTimeWithinRangeIncludesBothEnds()
        {
            // Anchor 60000 at initiated 0 with the clock at 0 puts playback at 60 s past the
            // epoch, the minute held by at; the range from at to at includes it, while a range
            // starting 1 ms later does not.
            var param = new PlayParameter(1, Ms(60000), Ms(0));
            var clock = new Clock(0);
            var at = new DateTime(1970, 1, 1, 0, 1, 0, DateTimeKind.Utc);

            Assert.True(param.IsCurrentPlayTimeWithinRange(clock, at, at));
            Assert.False(param.IsCurrentPlayTimeWithinRange(clock, at.AddMilliseconds(1), at.AddSeconds(1)));
        }

        [Fact]
        public void ALocalInitiatedTimeIsTakenAsTheSameInstant()
        {
            var now = DateTime.Now;

            // A Local DateTime given as initiated is converted to UTC, so Initiated is the instant
            // of the same moment.
            Assert.Equal(Instant.FromDateTimeUtc(now.ToUniversalTime()), new PlayParameter(1, now, now).Initiated);
        }

        [Fact]
        public void CopyResetsTheResumeRateAndUpdateKeepsIt()
        {
            // The source has rate 4 and resume speed 2; the target starts at rate 0 with resume
            // speed 3.
            var source = new PlayParameter(4, Ms(1000), Ms(2000), DecoderOperation.Normal, 2);

            // The copy equals the source although its ResumeSpeed is reset to 1, and Update copies
            // the other values into the target but leaves its 3, so equality does not compare
            // ResumeSpeed.
            var copy = source.MakeCopy();
            Assert.Equal(source, copy);
            Assert.Equal(1, copy.ResumeSpeed);

            var target = new PlayParameter(0, Ms(0), Ms(0), DecoderOperation.Normal, 3);
            target.Update(source);
            Assert.Equal(source, target);
            Assert.Equal(3, target.ResumeSpeed);
        }
    }
}
