using System;
using Dranetia.Phoenix.Interfaces.Cell;
using Dranetia.Phoenix.Interfaces.Streaming;

namespace Dranetia.Phoenix.DataTypes.Streaming
{
	/// <summary>
	/// Defines the data source info used to initialize a plugin.
	/// </summary>
	public class DataSourceStartInfo : IDataSourceStartInfo, ICellStartInfo
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DataSourceStartInfo"/> class with
		/// default LoopDuration value of zero.
		/// </summary>
		/// <param name="id">The data source ID.</param>
		public DataSourceStartInfo(string id)
			: this(id, TimeSpan.Zero, new PlayParameter())
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataSourceStartInfo"/> class.
		/// </summary>
		/// <param name="id">The data source ID.</param>
		/// <param name="loopDuration">The delay duration before the player attempts to reconnect in Live mode and if the LoopIfFailed flag is true.</param>
		/// <param name="playParameter"> Define the playback parameter.</param>
		public DataSourceStartInfo(string id, TimeSpan loopDuration, IPlayParameter playParameter)
		{
			// An empty id is rejected too, yet it is still reported as ArgumentNullException.
			if (string.IsNullOrEmpty(id))
			{
				throw new ArgumentNullException("id", "Cannot be null.");
			}

			if (playParameter == null)
			{
				throw new ArgumentNullException("playParameter", "Cannot be null.");
			}

			ID = id;
			// LoopDuration is not range-checked. The one-argument constructor passes zero and a
			// default PlayParameter: speed 0, with anchor and initiated at the Unix epoch.
			LoopDuration = loopDuration;
			PlayParameter = playParameter;
		}

		/// <inheritdoc/>
		public string ID { get; }

		/// <inheritdoc/>
		public TimeSpan LoopDuration { get; }

		/// <inheritdoc/>
		public IPlayParameter PlayParameter { get; }
	}
}
