using Dranetia.Serenity.Resources;
using System.Collections;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// GetItems returns a non-generic IList, so items need casting.
    /// </summary>
    public interface ISerCollectionBase
    {
        /// <summary>Gets or sets the collection header.</summary>
        SerCollectionHeader CollectionHeader { get; set; }

        /// <summary>
        /// Get all the search result items list at once.
        /// </summary>
        /// <returns>Search result items list.</returns>
        IList GetItems();
    }
}
