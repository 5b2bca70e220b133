namespace Dranetia.Phoenix.Interfaces.Cell
{
    /// <summary>
    /// What a cell is started with: the id of the object it shows.
    /// </summary>
    public interface ICellStartInfo
    {
        string ID { get; }
    }
}
