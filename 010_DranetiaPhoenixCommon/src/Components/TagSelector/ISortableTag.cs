/*
 * A tag that exposes its name, which is used for sorting.
 */
namespace Dranetia.Phoenix.Common.Components.TagSelector
{
    public interface ISortableTag
    {
        string Name { get; }
    }
}
