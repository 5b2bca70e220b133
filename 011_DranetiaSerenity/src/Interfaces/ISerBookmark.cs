/*
 * Describes an editable bookmark whose time and ids are kept as strings, with an ISerBookmarkLock
 * and async lookups for its clips, data source and user.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerBookmark : IModifiableResource
    {
        string Name { get; set; }
        string Description { get; set; }
        string Id { get; }
        string Time { get; }
        string DataSourceID { get; }
        ISerBookmarkLock Lock { get; }
        string GroupID { get; }
        string OwnerUpn { get; }

        Task<IList<ISerClip>> GetClipsAsync();

        Task<ISerDataSource> GetDataSourceAsync();

        Task<ISerUser> GetUserAsync();

        string SystemId { get; }
    }
}
