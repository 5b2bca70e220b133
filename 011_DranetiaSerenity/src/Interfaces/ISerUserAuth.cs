using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Role assignment for a user; each call reports success as a bool instead of throwing.
    /// </summary>
    public interface ISerUserAuth
    {

        /// <summary>
        /// Adds a role to this user.
        /// </summary>
        /// <param name="roleId">the id of the role to be added.</param>
        /// <returns>whether the operation was successful or not.</returns>
        Task<bool> AddRole(string roleId);

        /// <summary>
        /// Removes a role from the user.
        /// </summary>
        /// <param name="roleId">the id of the role to remove.</param>
        /// <returns>whether the operation was successful or not.</returns>
        Task<bool> RemoveRole(string roleId);
    }
}
