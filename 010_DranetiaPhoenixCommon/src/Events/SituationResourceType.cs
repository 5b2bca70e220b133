/*
 * Internal selector for which situation text resource to use: name, description or event caption.
 */
namespace Dranetia.Phoenix.Common.Events
{
    internal enum SituationResourceType
    {
        Name,

        Description,

        EventCaption
    }
}
