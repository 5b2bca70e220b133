using NodaTime;
namespace Dranetia.Phoenix.DataTypes.Streaming
{
	/// <summary>
	/// Defines an snapshot of stream time, also know as precise time, that is synchronized with the client system time in NTP based timestamp.
	/// </summary>
	public class StreamTime
	{
		public StreamTime(int id, Instant time)
		{
			ID = id;
			Time = time;
		}

		/// <summary>
		/// The value is read as milliseconds since the Unix epoch. For example, 1500 is 1.5 s after
		/// the epoch.
		/// </summary>
		public StreamTime(int id, long timeInMsSinceEpoch)
			: this(id, Instant.FromUnixTimeMilliseconds(timeInMsSinceEpoch))
		{
		}

		/// <summary>
		/// The id of the device port to which the time belongs.
		/// </summary>
		public int ID { get; }

		/// <summary>
		/// Gets the stream time.
		/// </summary>
		public Instant Time { get; }
	}
}
