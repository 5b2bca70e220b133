/*
 * Contract for tags that only requires a read-only Name.
 */
namespace Dranetia.Phoenix.Common.Components.TagSelector
{
    public interface SortableTag
    {
        string Name { get; }
    }
}
