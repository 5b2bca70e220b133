using System.Windows.Controls;
using Functional.Option;

namespace Dranetia.Phoenix.DataTypes.Plugins
{
    /// <summary>
    /// Defines the anchoring information for docking plugins.
    /// </summary>
    public struct DockInfo
    {
        /// <summary>
        /// Gets a value representing an empty (no recommendation) dock info value.
        /// </summary>
        public static readonly DockInfo Empty = new DockInfo(default(Option<Dock>), 0, 0, 0);

        /// <summary>
        /// Initializes a new instance of the <see cref="DockInfo"/> struct.
        /// </summary>
        public DockInfo(Option<Dock> dock, double percentage, int minWidthAndHeight, int maxWidthAndHeight)
        {
            // No field is validated. Percentage and the min and max sizes are stored as given, and
            // min is not required to be below max.
            AnchorPosition = dock;
            Percentage = percentage;
            MinWidthAndHeight = minWidthAndHeight;
            MaxWidthAndHeight = maxWidthAndHeight;
        }

        /// <summary>
        /// Gets the preferred anchor position.
        /// </summary>
        public Option<Dock> AnchorPosition { get; }

        /// <summary>
        /// Gets the height in percentage
        /// </summary>
        public double Percentage { get; }

        /// <summary>
        /// Gets the min width / height, depending on <see cref="AnchorPosition"/>.
        /// </summary>
        public int MinWidthAndHeight { get; }

        /// <summary>
        /// Gets the max width / height, depending on <see cref="AnchorPosition"/>.
        /// </summary>
        public int MaxWidthAndHeight { get; }

        public override bool Equals(object obj)
        {
            // Equals delegates to ==, so both compare the same four fields. A boxed value of
            // another type returns false.
            return obj is DockInfo && this == (DockInfo)obj;
        }

        public override int GetHashCode()
        {
            // XOR of the field hashes keeps equal values hashing alike. Min and max both 100
            // cancel to zero, and equality still compares the fields themselves.
            return AnchorPosition.GetHashCode() ^ Percentage.GetHashCode() ^ MinWidthAndHeight.GetHashCode() ^ MaxWidthAndHeight.GetHashCode();
        }

        public static bool operator ==(DockInfo x, DockInfo y)
        {
            // A value built with default(Option<Dock>) and three zeros equals Empty, the
            // no-recommendation value.
            return x.AnchorPosition == y.AnchorPosition &&
                x.Percentage == y.Percentage &&
                x.MinWidthAndHeight == y.MinWidthAndHeight &&
                x.MaxWidthAndHeight == y.MaxWidthAndHeight;
        }

        public static bool operator !=(DockInfo x, DockInfo y)
        {
            return !(x == y);
        }
    }
}
