namespace Dranetia.Phoenix.DataTypes.Enum
{
    /// <summary>
    /// A group of quick-launch buttons that a user can enable.
    /// </summary>
    public enum QuickLaunchGroupType
    {
    }
}
