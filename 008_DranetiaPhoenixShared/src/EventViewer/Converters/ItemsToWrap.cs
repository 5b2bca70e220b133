namespace Dranetia.Phoenix.Shared.EventViewer.Converters
{
    /// <summary>
    ///     Represents the number of items to present in wrap panel
    /// </summary>
    public enum ItemsToWrap
    {
        /// <summary>
        /// No items are wrapped.
        /// </summary>
        NONE,
        ONE,
        ALL
    }
}
