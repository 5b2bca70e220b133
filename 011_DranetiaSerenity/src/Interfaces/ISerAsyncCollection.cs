/*
 * Extends IAsyncCollection with a settable callback that receives loaded pages as PageData.
 */
using System;

using Dranetia.Phoenix.Common.Paging;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerAsyncCollection<T> : IAsyncCollection<T>
    {
        Action<Dranetia.Serenity.Utils.PageData<T>> PageLoaded { get; set; }
    }
}
