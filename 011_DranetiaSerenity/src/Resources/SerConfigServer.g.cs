namespace Dranetia.Serenity.Resources
{
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading.Tasks;
    using Functional.Option;
    using Dranetia.Phoenix.Common.Extensions;
    using Dranetia.Phoenix.Common.Logging;
    using Dranetia.Phoenix.DataTypes;
    using Dranetia.Serenity.Resources.Custom;
    using Dranetia.Serenity.Resources.Requests;
    using Dranetia.Serenity.Utils;
    using Newtonsoft.Json;
    using Serenity.Exceptions;
    using Dranetia.Phoenix.DataTypes.Exceptions;
    using Dranetia.Serenity.Interfaces.Custom;
    using Dranetia.Serenity.Interfaces;
    using Dranetia.Serenity.Interfaces.Transport;

    internal class SerConfigServer : ModifiableResource, ISerConfigServer, IModifiableResource, ISerResourceBase
    {
        internal static class LinkKeys
        {
            // Restart Server
            public const string RESTART_SERVER = "/dranetia/rel/restart";

            // Get Cert
            public const string CERT = "/dranetia/rel/cert";

            // Reset Cert
            public const string RESET_CERT = "/dranetia/rel/reset_cert";

            // Set Cert
            public const string SET_CERT = "/dranetia/rel/set_cert";
        }

		[JsonProperty("http_port")] public int HttpPort { get; set; }
		[JsonProperty("https_port")] public int? HttpsPort { get; set; }
		[JsonProperty("rtsp_port")] public int? RtspPort { get; set; }
		[JsonProperty("reverse_dns_lookup")] public bool? ReverseDnsLookup { get; set; }

		[JsonIgnore] public bool HasCertLink => GetLink("/dranetia/rel/cert").HasValue;
		[JsonIgnore] public bool HasResetCertLink => GetLink("/dranetia/rel/reset_cert").HasValue;
		[JsonIgnore] public bool HasSetCertLink => GetLink("/dranetia/rel/set_cert").HasValue;
		[JsonIgnore] public bool HasEditLink => GetLink("edit").HasValue;

        public async Task<SerenityResponse> RestartServer()
        {
            var serenityResponse = new SerenityResponse();
            HttpResponseMessage response = null;
            try
            {
                string linkKey = string.Empty;
                Links.TryGetValue(LinkKeys.RESTART_SERVER, out linkKey);
                
                if(linkKey.HasValue())
                {
                    response = await Client.PostSerenityResourceAsync<object>(linkKey, GetEditResource(), true, null, true, true, false, null);
                }
                else
                {
                    Log.Debug("User doesn't have permission to restart server.");
                    throw new SerenityException(HttpStatusCode.Unauthorized, SerenityCode.Unauthorized);
                }
            }
            catch(SerenityException ex)
            {
                Log.DebugException($"RestartServer failed: {ex.HttpCode} {ex.SerenityError}", ex);
                serenityResponse.Code = ex.Code;
                serenityResponse.HttpCode = ex.HttpCode;
                serenityResponse.Message = ex.Message;
                serenityResponse.IsSuccess = false;
            }
            catch(System.Exception ex)
            {
                Log.DebugException($"RestartServer failed", ex);
            }
            finally
            {
                if (response == null)
                {
                    Log.Debug("RestartServer failed. Response is null.");
                }
                else
                {
                    serenityResponse.Code = SerenityCode.None;
                    serenityResponse.HttpCode = response.StatusCode;
                    serenityResponse.Message = response.ReasonPhrase;
                    serenityResponse.IsSuccess = response.IsSuccessStatusCode;
                }
            }

            return serenityResponse;
        }

        public async Task<bool> InstallCertificate(ISerNewCert certificate, MultipartFormDataContent dataContent)
        {
            var result = await this.ActOnOptionalLinkAsync(LinkKeys.SET_CERT, async link =>
            {
                try
                {
                    var response = await Client.PutSerenityResourceAsync<SerNewCert>(link, certificate as SerNewCert, dataContent, true, ResponseType.MULTI_IMAGE, true);
                    return response?.IsSuccessStatusCode ?? false;
                }
                catch (SerenityException ex)
                {
                    Log.DebugException("A serenity exception was thrown when attempting to edit the resource.", ex);
                    if (ex.HttpCode == HttpStatusCode.RequestEntityTooLarge)
                    {
                        throw new EntityTooLargeException("", ex);
                    }
                    return false;
                }
                catch (System.Exception ex)
                {
                    Log.Error("Edit resource failed.", ex);
                    return false;
                }
            });

            return result.ValueOr<bool>(false);
        }

        public async Task<ISerByteArray> GetCertificate(string password)
        {
            var result = await this.ActOnOptionalLinkAsync(
                LinkKeys.CERT,
                async link =>
                {
                    try
                    {
                        var request = new SerCertRequest(password);
                        var response = await Client.PostSerenityResourceAsync<SerCertRequest>(link, request, false, null, true, true, false, null);
                        var retObj = await Client.ParseResponse<SerByteArray>(response);

                        return retObj.Data;
                    }
                    catch (System.Exception exception)
                    {
                        Log.Error("Getting certificate request failed.", exception);
                    }

                    return default(ISerByteArray);
                });

            return result.ValueOr<ISerByteArray>(default(ISerByteArray));
        }

        public async Task<bool> ResetCertificate()
        {
            var result = await this.ActOnOptionalLinkAsync(
                LinkKeys.RESET_CERT,
                async link =>
                {
                    var response = await Client.PostSerenityResourceAsync<string>(link, string.Empty, true, null, true, true, false, null);
                    return response?.IsSuccessStatusCode ?? false;
                });

            return result.ValueOr<bool>(false);
        }

        protected override object GetEditResource()
        {
            return new SerConfigServer()
            {
                HttpPort = HttpPort,
                HttpsPort = HttpsPort,
                RtspPort = RtspPort,
                ReverseDnsLookup = ReverseDnsLookup
            };
        }
    }
}
