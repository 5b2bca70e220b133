/*
 * Carries a password for a certificate request. Serialization writes the fixed type tag under
 * "_type" next to it, and the password can only be set through the constructor.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerCertRequest
    {
        private const string REQUEST_TYPE = "CertRequest";

        public SerCertRequest(string password)
        {
            Password = password;
        }

        [JsonProperty(PropertyName = "_type")]
        public string RequestType
        {
            get
            {
                return REQUEST_TYPE;
            }
        }


        [JsonProperty(PropertyName = "password")]
        public string Password { get; private set; }
    }
}
