/*
 * Exposes a read-only string name for types that are keyed by name.
 */
namespace Dranetia.Phoenix.Common.Collections
{
    public interface INameKey
    {
        string Name { get; }
    }
}
