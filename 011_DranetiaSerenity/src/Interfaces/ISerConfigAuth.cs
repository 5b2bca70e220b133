/*
 * Authentication settings: a password expiry toggle with a day count, and two calls that change a
 * password or add a user. Each call answers with a ConfigAuthResponse.
 */
using Dranetia.Serenity.Resources;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigAuth : IModifiableResource
    {
        bool PasswordExpirationEnabled { get; set; }

        int PasswordExpirationDays { get; set; }

        bool HasEditUserLink { get; }

        bool HasEditPasswordLink { get; }

        Task<ConfigAuthResponse> SetPassword(string newPassword);

        Task<ConfigAuthResponse> SetUser(ISerNewUser newUser);
    }
}
