namespace Dranetia.Serenity.Utils
{
    /// <summary>
    /// Called once for each page a pager receives; returning false stops the paging.
    /// </summary>
    public delegate bool PageCallback<T>(PageData<T> pageData);
}
