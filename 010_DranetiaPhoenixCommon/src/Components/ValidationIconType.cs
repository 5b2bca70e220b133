/*
 * Icon kinds a validation message can show: info, success or warning.
 */
namespace Dranetia.Phoenix.Common.Components
{
    public enum ValidationIconType
    {
        Info,
        Success,
        Warning
    }
}
