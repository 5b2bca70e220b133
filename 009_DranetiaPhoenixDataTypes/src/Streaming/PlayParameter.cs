using NodaTime;
using Dranetia.Phoenix.DataTypes.Extensions;
using Dranetia.Phoenix.Interfaces.Streaming;
using System;
using System.Diagnostics;

namespace Dranetia.Phoenix.DataTypes.Streaming
{
	/// <summary>
	/// Defines the play parameter, the initial bookmark for the play is :
	///     Initiated is the anchor, it can be updated,
	///     In the playback of video content, the media at the moment of “Initiated” should match with time or moment of “Anchor”.
	///     For examples:
	///         If "Anchor" is 30 minutes forward, "Initiated" is 30 minutes later, it is the live (speed = 1);
	///         Any media after the "Anchor" should be displayed.
	///
	///         If "Anchor" is 30 minutes ago, "Initiated" is 10 minutes ago of system time, speed is normal, then it is a rewindplay. (speed > 1)
	///         If "Initiated" is 9 minutes 55 second ago, 5 seconds later the system time, same speed, the media has to go back.
	///
	///         If "Anchor" is 30 minutes ago, "Initiated" is 10 minutes ago of system time, speed is 0.5, it is a slow play;
	///
	///         If "Anchor" is the 30 minutes ago, "Initiated" is 40 minutes ago of the system time, speed is 1, it is a timeplay;
	///         If "Initiated" is 40 minutes ago + x minutes (x > 0), 5 seconds later the system time, same speed,  the media has to follow x minutes earlier .
	///
	///         If "Anchor" is 40 minutes ago, "Initiated" is 30 minutes ago of system time, speed is -1, then it is a reverse.
	///         If "Initiated" is 29 minutes 55 second ago, 5 seconds later of system time have to go back.
	///
	///     OR
	///         Initiated is the delayed system time;
	///          In the playback of video content, the media at the moment of “Initiated” should match with time or moment of “Anchor”.
	///         For examples:
	///         If "Anchor" is the 0, and "Initiated" is x minute, x ms later the system time, it is the live (speed = 1) media of x minute will be be displayed.
	/// </summary>
	[DebuggerDisplay("Anchor = {Anchor.ToDateTimeUtc()}, Initiated = {Initiated.ToDateTimeUtc()}, Speed = {Speed}")]
	public class PlayParameter : IEquatable<PlayParameter>, IPlayParameter
	{
		public PlayParameter(
			double speed,
			Instant anchor,
			Instant initiated,
			DecoderOperation decoderOp = DecoderOperation.Normal,
			double resumeSpeed = 1.0)
		{
			// RequestTime is stamped from the system clock at construction. It is left out of
			// Equals and GetHashCode, so parameters built at different moments can still be equal.
			RequestTime = NodaTime.Instant.FromDateTimeUtc(System.DateTime.UtcNow);
			Speed = speed;
			Anchor = anchor;
			Initiated = initiated;
			DecoderOperation = decoderOp;
			ResumeSpeed = resumeSpeed;
		}

		/// <summary>
		/// The anchor is converted with ToUniversalTime, so Local and Unspecified values are
		/// shifted. The initiated value is converted the same way, since FromDateTimeUtc accepts
		/// only a DateTime whose Kind is Utc.
		/// </summary>
		public PlayParameter(
			double speed,
			DateTime anchor,
			DateTime initiated,
			DecoderOperation decoderOp = DecoderOperation.Normal,
			double resumeSpeed = 1.0)
			: this(
				speed,
				Instant.FromDateTimeUtc(anchor.ToUniversalTime()),
				Instant.FromDateTimeUtc(initiated.ToUniversalTime()),
				decoderOp,
				resumeSpeed)
		{
		}

		/// <summary>
		/// The default has speed 0 and resume speed 1, with anchor and initiated both at the Unix
		/// epoch.
		/// </summary>
		public PlayParameter()
			: this(
				0,
				Instant.FromUnixTimeMilliseconds(0),
				Instant.FromUnixTimeMilliseconds(0),
				DecoderOperation.Normal,
				1)
		{
		}

		public Instant RequestTime { get; set; }

		public double Speed { get; set; }

		public Instant Anchor { get; set; }

		public Instant Initiated { get; set; }

		public double ResumeSpeed { get; set; }

		public DecoderOperation DecoderOperation { get; set; }

		public override string ToString()
		{
			return string.Format($"{nameof(Anchor)}={Anchor.ToMillisSinceEpoch()}") +
				   string.Format($" {nameof(Initiated)}={Initiated.ToMillisSinceEpoch()}") +
				   string.Format($" {nameof(Speed)}={Speed}") +
				   string.Format($" {nameof(ResumeSpeed)}={ResumeSpeed}");
		}

		public bool Equals(PlayParameter other)
		{
			if (other == null)
			{
				return false;
			}

			// Equality uses only Speed, Anchor and Initiated, with exact double comparison.
			// Parameters that differ only in DecoderOperation, ResumeSpeed or RequestTime are
			// equal.
			if (Speed != other.Speed || Anchor != other.Anchor || Initiated != other.Initiated)
			{
				return false;
			}

			return true;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as PlayParameter);
		}

		public override int GetHashCode()
		{
			// This hash uses the same three fields as Equals, so equal parameters hash alike.
			return Anchor.GetHashCode() + Initiated.GetHashCode() + Speed.GetHashCode();
		}

		/// <summary>
		/// Creates a play parameter for a Live stream.
		/// </summary>
		/// <param name="initiatedDelay">The expected request latency in millis.</param>
		/// <returns>An instance of an <see cref="IPlayParameter">IPlayParamter</see> object.</returns>
		public static PlayParameter CreateLivePlayParameter(uint initiatedDelay)
		{
			// The anchor sits at the epoch and initiated sits the delay after it. For example, a
			// delay of 200 gives initiated at epoch plus 200 ms, with speed 1. Being uint, the
			// delay can never be negative.
			var initiated = NodaTime.NodaConstants.UnixEpoch.Plus(NodaTime.Duration.FromMilliseconds(initiatedDelay));
			return new PlayParameter(1, NodaTime.NodaConstants.UnixEpoch, initiated);
		}
	}
}
