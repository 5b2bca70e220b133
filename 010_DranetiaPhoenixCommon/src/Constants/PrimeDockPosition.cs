namespace Dranetia.Phoenix.Common.Constants
{
    /// <summary>
    /// Use to know which position to dock police prime widget
    /// </summary>
    public enum PrimeDockPosition
    {
        /// <summary>
        /// Not docked.
        /// </summary>
        NONE,
        /// <summary>
        /// Dock to right.
        /// </summary>
        RIGHT,
        /// <summary>
        /// Dock to left.
        /// </summary>
        LEFT
    }
}
