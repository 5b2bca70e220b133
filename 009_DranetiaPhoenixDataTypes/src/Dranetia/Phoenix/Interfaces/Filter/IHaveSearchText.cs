namespace Dranetia.Phoenix.Interfaces.Filter
{
    /// <summary>
    /// An item that gives the text a filter box searches in.
    /// </summary>
    public interface IHaveSearchText
    {
        string GetSearchText();
    }
}
