/*
 * Holds the current Serenity system session, server certificate, repository and user, and disposes
 * the previous system or certificate when either is replaced.
 */
using Dranetia.Phoenix.Common;
using Dranetia.Serenity.Interfaces;
using System.Security.Cryptography.X509Certificates;

namespace Dranetia.Phoenix.Shared.Util
{
    public class SecurityManager : ISecurityManager
    {
        ISerSystem _system = null;
        X509Certificate _serverCertificate;
        public SecurityManager(ISerRepository serRepository)
        {
            Repository = serRepository;
        }

        public ISerSystem SerSystem
        {
            get { return _system; }
            // Assigning the same instance does nothing; assigning another instance, including
            // null, disposes the old one first.
            set
            {
                if (this._system != value)
                {
                    _system?.Dispose();
                    this._system = value;
                }
            }
        }

        public X509Certificate ServerCertificate
        {
            get { return _serverCertificate; }
            set
            {
                _serverCertificate?.Dispose();
                // Stores a new certificate built from the value, so the instance the caller passed
                // is not disposed here.
                _serverCertificate = new X509Certificate(value);
            }
        }

        public ISerRepository Repository { get; }

        public ISerUser SerUser { get; set; }

        public bool IsLoggedInUser(string userUPN)
        {
            // Ordinal, case-sensitive comparison; false when no user is set.
            return (this.SerUser != null && string.Equals(userUPN, this.SerUser.UPN));
        }
    }
}
