namespace Dranetia.Phoenix.DataTypes.Enum
{
    /// <summary>
    /// Kind of a stored client window.
    /// </summary>
    public enum WindowType
    {
    }
}
