/*
 * Horizontal and vertical placement choices for a popup relative to its target.
 */
namespace Dranetia.Phoenix.Common.Behaviors
{
    public enum PopupHorizontalPlacement
    {
        Left,
        Center,
        Right,
        RightAligned,
        LeftAligned,
    }

    public enum PopupVerticalPlacement
    {
        Top,
        Center,
        Bottom
    }
}
