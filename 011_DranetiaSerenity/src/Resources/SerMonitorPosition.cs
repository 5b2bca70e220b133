/*
 * Places one monitor on a wall: a monitor ID plus a SerRect, serialized as "monitor_id" and
 * "position". The parameterless constructor gives an empty ID and an empty rectangle, and the
 * Int32Rect overload copies X, Y, Width and Height into Left, Top, Width and Height.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dranetia.Serenity.Resources
{
    using Interfaces;
    using System.Windows;

    internal class SerMonitorPosition : ISerMonitorPosition
    {
        public SerMonitorPosition(string monitorId, SerRect position)
        {
            MonitorId = monitorId;
            Position = position;
        }

        public SerMonitorPosition() : this(string.Empty, new SerRect())
        {
        }

        /// <summary>
        /// Chains to the main constructor with a fresh SerRect so that Position is non-null before
        /// its fields are assigned. For example, X=10 and Y=20 give Left=10 and Top=20.
        /// </summary>
        public SerMonitorPosition(string monitorId, Int32Rect position) : this(monitorId, new SerRect())
        {
            Position.Left = position.X;
            Position.Top = position.Y;
            Position.Height = position.Height;
            Position.Width = position.Width;
        }

        #region ISerMonitorPosition
        /// <inheritdoc/>
        [JsonProperty("monitor_id")]
        public string MonitorId { get; set; }

        /// <inheritdoc/>
        [JsonProperty("position")]
        public SerRect Position { get; set; }
        #endregion
    }
}
