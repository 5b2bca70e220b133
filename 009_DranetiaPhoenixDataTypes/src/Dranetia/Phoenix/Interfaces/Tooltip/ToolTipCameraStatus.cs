namespace Dranetia.Phoenix.Interfaces.Tooltip
{
    /// <summary>
    /// Camera state shown as an icon in a tooltip.
    /// </summary>
    public enum ToolTipCameraStatus
    {
        Unknown,
        Off,
        On,
        Disabled,
    }
}
