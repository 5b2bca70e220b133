namespace Dranetia.Phoenix.DataTypes.Enum
{
    /// <summary>
    /// State of a stored client window; converts to and from System.Windows.WindowState.
    /// </summary>
    public enum WindowState
    {
        Normal,
        Minimized,
        Maximized,
    }
}
