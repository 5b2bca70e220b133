/*
 * Declares edit and delete capability flags with asynchronous save and delete for a modifiable
 * resource.
 */
using System.Threading.Tasks;

using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Interfaces
{
    public interface IModifiableResource
    {
        bool CanDelete { get; }

        bool CanEdit { get; }

        Task<SerenityResponse> SaveAsync();

        /// <summary>
        /// Delete reports a plain bool, while SaveAsync returns a SerenityResponse.
        /// </summary>
        Task<bool> DeleteAsync();
    }
}
