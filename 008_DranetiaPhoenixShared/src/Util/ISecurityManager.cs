/*
 * Contract holding the current system, user and server certificate, a read-only repository, and a
 * check of a UPN against the logged-in user.
 */
using Dranetia.Serenity.Interfaces;
using System.Security.Cryptography.X509Certificates;

namespace Dranetia.Phoenix.Shared.Util
{
    public interface ISecurityManager
    {
        ISerSystem SerSystem { get; set; }
        ISerRepository Repository { get; }
        ISerUser SerUser { get; set; }
        bool IsLoggedInUser(string userUPN);
        X509Certificate ServerCertificate { get; set; }
    }
}
