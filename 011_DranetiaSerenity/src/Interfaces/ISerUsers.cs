using System.Threading.Tasks;

using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Adding users; check HasAddUserPermission before calling AddUser.
    /// </summary>
    public interface ISerUsers
    {

        /// <summary>
        /// Gets a value indicating whether this user has the ability to add users.
        /// </summary>
        /// <value><c>true</c> if [has add capability]; otherwise, <c>false</c>.</value>
        bool HasAddUserPermission
        {
            get;
        }

        /// <summary>
        /// Adds the user.
        /// </summary>
        /// <param name="newUser">The new user.</param>
        Task<SerenityResponse> AddUser(ISerNewUser newUser);
    }
}
