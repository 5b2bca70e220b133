namespace Dranetia.Phoenix.Interfaces.Units
{
    /// <summary>
    /// The allowed range and default of one setting or command value.
    /// </summary>
    public interface ILimit
    {
        T DefaultValue<T>();

        T Min<T>();

        T Max<T>();
    }
}
