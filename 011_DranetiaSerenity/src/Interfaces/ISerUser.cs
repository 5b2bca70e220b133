using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Paging;
using Dranetia.Phoenix.Interfaces.User;
using Dranetia.Serenity.Resources;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// User info together with role and permission checks and access to account, tags and stored
    /// data.
    /// </summary>
    public interface ISerUser : IEmployeeInfo, IModifiableResource, ISerResourceBase
    {

        /// <summary>
        /// Identifies the date that the current password expires.
        /// </summary>
        DateTime PasswordExpiration { get; }

        /// <summary>
        /// Identifies the Active Directory domain that this user belongs to.
        /// </summary>
        String Domain { get; }

        /// <summary>
        /// Identifies UserPrincipalName for this user.
        /// </summary>
        String UPN { get; }

        /// <summary>
        /// Phone numbers associated with this user. 
        /// </summary>
        List<SerPhoneNumber> PhoneNumbers { get; set; }

        /// <summary>
        /// This user's email address.
        /// </summary>
        String Email { get; set; }

        /// <summary>
        /// Looks like "87ea020a-3ee7-4594-8420-e798f79c5c89".  For (current) Serenity accounts, this is the same as the ObjectResource's ID.  For ActiveDirectory
        /// accounts, this is the SamAccountName, as was true with previous Symphony systems.  It could change later to be an
        /// AD "SID", since the latter is guaranteed to be immutable, but SamAccountName is not.  (especially now that we add
        /// our GUID to the end of the name to make it unique!) 
        /// </summary>
        String Id { get; set; }

        /// <summary>
        /// ISerUserAccount is the user account(if the user has one)
        /// </summary>
        ISerUserAccount UserAccount { get; }

        /// <summary>
        /// Roles to which this user belongs
        /// </summary>
        List<ISerRole> Roles { get; }

        /// <summary>
        /// Synchronous flag; for a full permission check use HasAdminPermissionAsync.
        /// </summary>
        Boolean HasAdministratorRole { get; }

        /// <summary>
        /// Determines whether the current user has permission to run the Admin tool or modify cluster configurations.
        /// </summary>
        Task<Boolean> HasAdminPermissionAsync();

        /// <summary>
        /// Determines whether the current user has the right to perform the specified action.  The specific permissions would be
        /// found in the PermissionId enumeration.
        /// </summary>
        /// <param name="permissionID">the permission to check</param>
        /// <returns>if the user has permission to perform the specified action</returns>
        Task<Boolean> HasPermissionAsync(PermissionId permissionID);

        /// <summary>
        /// Flags that the user account is a local user. It may or may not have a corresponding domain user
        /// </summary>
        Boolean IsDomainLocal { get; }

        /// <summary>
        /// Flags that the user account is a local admin
        /// </summary>
        Boolean IsLocalAdmin { get; }

        /// <summary>
        /// Flags that the user account is a restricted user
        /// </summary>
        Boolean IsRestrictedUser { get; }

        /// <summary>
        /// Determines if the user can change password
        /// </summary>
        Boolean CanChangePassword();

        /// <summary>
        /// Checks if the user has a delete permission.
        /// </summary>
        Boolean HasDeletePermission();

        /// <summary>
        /// Checks if the user has permission to change another user's role.
        /// </summary>
        Boolean HasChangeRolePermission();

        /// <summary>
        /// Determines whether the current user has permission to edit users tab.
        /// </summary>
        Boolean HasEditPermission();

        /// <summary>
        /// Allows a user to change his/her password
        /// </summary>
        /// <param name="currentPassword">The user's current password</param>
        /// <param name="newPassword">The user's replacement password</param>
        /// <returns>A task that can be awaited in a thread-safe manner.</returns>
        Task ChangePassword(String currentPassword, String newPassword);

        /// <summary>
        /// Resets a user's password.
        /// </summary>
        /// <param name="newPassword">The user's replacement password</param>
        /// <param name="changePassword"> Set true to enable change password request during next login.</param>
        /// <returns>Instance of Serenity Response object containing result status.</returns>
        Task<SerenityResponse> ChangePassword(String newPassword, Boolean changePassword);

        /// <summary>
        /// Gets a storage object using the current SystemId and UserId with the current ClientType for this application.
        /// </summary>
        /// <returns>Awaitable task that will return a SerDataObjects object</returns>
        Task<ISerDataObjects> GetSerDataObjectsAsync();

        /// <summary>
        /// Gets a data storage object for the user based on the client type and the create parameter
        /// </summary>
        /// <param name="clientType">Client type</param>
        /// <param name="create">Whether or not to automatically create one for the user</param>
        /// <returns>ISerDataObject or null depending on the create parameter</returns>
        Task<ISerDataObjects> GetSerDataObjectsAsync(String clientType, Boolean create);

        /// <summary>
        /// Gets the roles asynchronous.
        /// </summary>
        Task<IList<ISerRole>> GetRolesAsync();

        /// <summary>
        /// Given a user name, containing either a short representation (ie: "regular") or a long representation
        /// (ie: "DOMAIN\regular") returns whether the values represent the same user.
        /// </summary>
        /// <param name="userRepresentation">user id to compare</param>
        /// <returns>bool if they are the same user</returns>
        Boolean IsSameAs(String userRepresentation);

        /// <summary>
        /// Get Tag accessible to the current user
        /// </summary>
        /// <returns>awaitable Task that will contain tags</returns>
        Task<IAsyncCollection<ISerTag>> GetUserTags();

        /// <summary>
        /// Determines if the user has the ability to add a private tag
        /// </summary>
        Task<Boolean> HasAddPrivateTagPermission();

        /// <summary>
        /// Determines if the user has the ability to add a public tag
        /// </summary>
        Task<Boolean> HasAddPublicTagPermission();

        /// <summary>
        /// Determines if the user has the ability to add a folder tag
        /// </summary>
        Task<Boolean> HasAddFolderTagPermission();

        /// <summary>
        /// Adds a new tag (depends on whether they can have private or not) to the system for the user.
        /// </summary>
        /// <param name="name">The name of the tag</param>
        /// <param name="isPublic">Whether or it is a public tag</param>
        /// <param name="relatedDataSources">The related data sources (will only be added if public)
        /// </param>
        /// <returns>A task that can be awaited</returns>
        Task AddNewTag(String name, Boolean isPublic, IList<ISerDataSource> relatedDataSources);

        /// <summary>
        /// Gets the processed result of calling the /auth endpoint for this user.  This contains information about what roles
        /// a user has.
        /// </summary>
        /// <returns>To get a ISerUserAuth object containing the information</returns>
        Task<ISerUserAuth> GetUserAuthAsync();

        /// <summary>
        /// Get UserAccount object for the current user
        /// </summary>
        Task<ISerUserAccount> GetUserAccountAsync();

        /// <summary>
        /// Add a new folder tag to the system for the user
        /// </summary>
        /// <param name="name">The name of the tag</param>
        /// <returns>>A task that can be awaited</returns>
        Task AddNewFolderTag(String name, string parentId = null);
    }
}
