/*
 * Typed clone contract that returns T instead of object.
 */
namespace Dranetia.Phoenix.Common.Interfaces
{
    public interface ICloneable<T>
    {
        T Clone();
    }
}
