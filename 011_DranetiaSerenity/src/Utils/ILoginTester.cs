/*
 * Declares an asynchronous login check against a server address and port, with optional user name,
 * password and SSO ticket.
 */
#nullable enable
using System.Threading.Tasks;

namespace Dranetia.Serenity.Utils
{
    public interface ILoginTester
    {
        Task<LoginTesterResult> TestLogin(string serverAddress,
            int port = 443,
            string? userName = null,
            string? password = null,
            string? ssoTicket = null,
            bool headOnly = true);
    }
}
