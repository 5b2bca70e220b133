using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Tags sort through IComparable; links to data sources are changed by the async methods below,
    /// each returning success as a bool.
    /// </summary>
    public interface ISerTag : IComparable<ISerTag>, IModifiableResource
    {
        String ID { get;}

        /// <summary>
        /// Name of the tag
        /// </summary>
        String Name { get; set; }

        /// <summary>
        /// Owner UPN of the tag
        /// </summary>
        String OwnerUPN { get; } 

        /// <summary>
        /// Gets the owner of the tag
        /// </summary>
        ISerUser Owner { get; }

        /// <summary>
        /// Site can be set, unlike SystemId, which is read-only.
        /// </summary>
        SystemModel Site { get; set; }

        /// <summary>
        /// Gets a value indicating [can unlink].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [can unlink]; otherwise, <c>false</c>.
        /// </value>
        Boolean CanUnlink { get; }

        /// <summary>
        /// Gets a value indicating [can link].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [can link]; otherwise, <c>false</c>.
        /// </value>
        Boolean CanLink { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is folder.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is folder; otherwise, <c>false</c>.
        /// </value>
        Boolean Folder { get; set; }

        /// <summary>
        /// Parent tag id for folder nesting.
        /// </summary>
        String ParentId { get; set; }

        /// <summary>
        /// Adds a list of linked datasourcse to this tag.
        /// </summary>
        /// <param name="linkedDataSources"></param>
        Task<Boolean> AddLinkedDataSources(IList<ISerDataSource> linkedDataSources);

        /// <summary>
        /// Removes a list of linked datasources to this tag.
        /// </summary>
        /// <param name="linkedDataSources"></param>
        Task<Boolean> RemoveLinkedDataSources(IList<ISerDataSource> linkedDataSources);

        /// <summary>
        /// Gets the total number of linked resources
        /// </summary>
        Task<int?> GetLinkedResourcesCountAsync();

        /// <summary>
        /// Returns reference to a collection of Resources (SerResourceRef) that are linked with a specific resource, 
        /// SerResourceRef containing a resource ID and a resource type.
        /// </summary>
        SerResourceRefs ResourceRefs { get; }

        /// <summary>
        /// Gets the SystemID associated with the Tag
        /// </summary>
        String SystemId { get; }

    }
}
