namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>A keyed list whose key is the item's name.</summary>
    public interface INameKeyedList<T> : IKeyedList<string, T>
    {
    }
}
