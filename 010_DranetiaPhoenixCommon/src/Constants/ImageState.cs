/*
 * Image states for interaction: normal, hover, pressed and disabled, numbered 0 to 3.
 */
namespace Dranetia.Phoenix.Common.Constants
{
    public enum ImageState
    {
        Normal = 0,
        Hover = 1,
        Pressed = 2,
        Disabled = 3
    }
}
