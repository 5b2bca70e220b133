namespace Dranetia.Phoenix.Interfaces.Units
{
    /// <summary>
    /// A set of limits, one per axis or setting of a device (the implementer names them).
    /// </summary>
    public interface ILimits
    {
    }
}
