namespace Dranetia.Phoenix.Interfaces.Maps
{
    /// <summary>
    /// What a map is started with: the id of the map to load.
    /// </summary>
    public interface IMapStartInfo
    {
        string ID { get; }
    }
}
