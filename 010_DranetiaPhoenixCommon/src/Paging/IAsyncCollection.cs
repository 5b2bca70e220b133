using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Common.Paging
{
    /// <summary>
    /// A collection that supports asynchronous loading of its items.  Note that some operations
    /// can cause the loading of all of the items (such as Count or requesting items outside the
    /// current bounds) which are discouraged but are supported.
    /// </summary>
    /// <typeparam name="T">The type of the elements in the collection.</typeparam>
    public interface IAsyncCollection<T> : IRangedObservableCollection<T>, IDisposable
    {
        /// <summary>
        /// Gets whether or not the collection is currently loading.
        /// </summary>
        bool IsLoading { get; }

        /// <summary>
        /// Gets whether or not the collection has been loaded.
        /// </summary>
        bool IsLoaded { get; }

        /// <summary>
        /// Gets the collections estimated total count. May be null if it is unknown
        /// how many items are in the collection. This is not the same as Count and
        /// should not be used as such.
        /// </summary>
        int? EstimatedTotalCount { get; }

        /// <summary>
        /// Asynchronously loads the items.
        /// note: if you call this method a second time while its first results are in-progress, the second call
        /// will return what the first call is asynchronously fetching and will not fetch again.
        /// </summary>
        /// <param name="reload">Whether or not the items should be completely reloaded. If false this method
        /// will not reload an already loaded collection, but it will return the already loaded items.</param>
        /// <param name="callerPath">The source path for debugging, set as 'callerPath: string = ""'.</param>
        /// <param name="callerMember">The source method for debugging, set as 'callerMember: string = ""'.</param>
        /// <param name="callerLine">The source line for debugging, set as 'callerLine: int = 0'.</param>
        Task<IList<T>> LoadAsync(bool reload = false, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0);

        /// <summary>
        /// Cancels incomplete loads.
        /// </summary>
        void CancelLoad();
    }
}
