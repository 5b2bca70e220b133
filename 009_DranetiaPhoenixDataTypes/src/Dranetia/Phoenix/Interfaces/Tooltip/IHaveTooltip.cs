namespace Dranetia.Phoenix.Interfaces.Tooltip
{
    /// <summary>
    /// An item that gives its own tooltip text.
    /// </summary>
    public interface IHaveTooltip
    {
        string GetTooltip(string tooltip = "");
    }
}
