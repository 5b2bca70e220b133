using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Account-level flags for a user.
    /// </summary>
    public interface ISerUserAccount : IModifiableResource, ISerResourceBase
    {

        /// <summary>
        /// AllowRunAs flag
        /// </summary>
        bool AllowRunAs
        {
            // Both accessors are part of the contract, so implementations must support writing the
            // flag.
            get;
            set;
        }

        /// <summary>
        /// Enabled
        /// </summary>
        bool Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// Bypasses ldap
        /// </summary>
        bool? BypassLdap
        {
            // Nullable: null means the flag is not set, which differs from an explicit false.
            get;
            set;
        }

        /// <summary>
        /// Password expiration
        /// </summary>
        bool PasswordExpirationDisabled
        {
            get;
            set;
        }
    }
}
