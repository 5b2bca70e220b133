namespace Dranetia.Phoenix.Shared.EventViewer.Models
{
    /// <summary>
    /// Stores the source information to group by for a DataSetGroupModel object.
    /// </summary>
    public enum GroupType
    {
        /// <summary>
        /// The group should contain events from the same data source.
        /// </summary>
        DataSource,

        /// <summary>
        /// The group should contain events from the same device.
        /// </summary>
        Device
    }
}
