/*
 * Server configuration in which the HTTP port is required, while the HTTPS port, RTSP port and
 * reverse DNS lookup are nullable. Three Has* flags sit beside calls that install a certificate
 * from form data, fetch one with a password, or reset it. RestartServer returns a
 * SerenityResponse.
 */
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Utils;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigServer : IModifiableResource, ISerResourceBase
    {
        int HttpPort { get; set; }

        int? HttpsPort { get; set; }

        int? RtspPort { get; set; }

        bool? ReverseDnsLookup { get; set; }

        bool HasCertLink { get; }

        bool HasResetCertLink { get; }

        bool HasSetCertLink { get; }

        Task<SerenityResponse> RestartServer();

        Task<bool> InstallCertificate(ISerNewCert certificate, MultipartFormDataContent dataContent);

        Task<ISerByteArray> GetCertificate(string password);

        Task<bool> ResetCertificate();
    }
}
