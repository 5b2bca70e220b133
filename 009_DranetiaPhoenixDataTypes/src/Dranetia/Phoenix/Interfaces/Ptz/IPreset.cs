namespace Dranetia.Phoenix.Interfaces.Ptz
{
    /// <summary>
    /// A stored camera position or pattern, shown by its description or else its name.
    /// </summary>
    public interface IPreset
    {
        string Name { get; }

        string Description { get; }
    }
}
