using Dranetia.Phoenix.Common.Model;

namespace Dranetia.Phoenix.Common.Services
{
    /// <summary>
    /// Represents services and methods for authenticating a user. 
    /// </summary>
    public interface IUserLoginServiceBase
    {
        /// <summary>
        /// This method will grant the addtional trust to the specific certificate for cert validation return by the server
        /// during SSL handshake even though the certificate is invalid.
        /// </summary>
        void AddOrUpdateCertificateCheck(SystemModel system, string serverAddress, bool WarnOnInsecureCertificate);

        /// <summary>
        /// This method will invalidate the trust of a certificate
        /// </summary>
        /// <param name="serverAddress">The server address.</param>
        void RemoveCertificateCheck(string serverAddress);
    }
}
