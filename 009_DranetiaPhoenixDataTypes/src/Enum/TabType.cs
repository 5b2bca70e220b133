namespace Dranetia.Phoenix.DataTypes.Enum
{
    /// <summary>
    /// Kind of a client tab.
    /// </summary>
    public enum TabType
    {
        Video,
    }
}
