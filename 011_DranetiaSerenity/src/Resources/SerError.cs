/*
 * Deserializes the error body of a failed request and exposes its code, field, message and the
 * resource it concerns. When the body carries a new_password link, ChangePassword posts a new
 * password there and, only once the server accepts it, updates the client's stored credentials.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// The error body of a failed request. An expired password comes with a new_password link,
    /// through which ChangePassword sets a new one.
    /// </summary>
    public class SerError : SerResourceBase, ISerError
    {
        private const string NEW_PASSWORD = "/dranetia/rel/new_password";

        [JsonProperty(PropertyName = "code")]
        private string CodeString { get; set; }

        /// <summary>
        /// A null code is treated as an empty string before conversion, so the extension never sees
        /// null.
        /// </summary>
        [JsonIgnore]
        public SerenityCode Code => (CodeString ?? string.Empty).ToSerenityCode();

        [JsonProperty(PropertyName = "field")]
        public string Field { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        [JsonProperty(PropertyName = "resource")]
        public SerResourceBase ResourceValue { get; set; }

        [JsonIgnore]
        public ISerResourceBase Resource
        {
            get => ResourceValue;
            // A value that is not a SerResourceBase is stored as null by the as cast.
            set => ResourceValue = value as SerResourceBase;
        }

        [JsonIgnore]
        public bool CanChangePassword => HasLink(NEW_PASSWORD);

        public Task ChangePassword(string newPassword)
        {
            return ActOnRequiredLinkAsync(NEW_PASSWORD, async link =>
            {
                var response = await Client.PostSerenityResourceAsync(link, new SerNewPasswordRequest(false, newPassword));
                // A non-success status throws before the client credentials change, so the old
                // token and password stay in place.
                if (!response.IsSuccessStatusCode)
                {
                    throw new SerenityException(response.StatusCode);
                }

                // The cached auth token is cleared and the new password kept, so later requests
                // log in again with it.
                Client.ClearAuthTokenAndSetPassword(newPassword);
                return true;
            });
        }

        public override string ToString()
        {
            // Missing parts leave empty slots, so the string may contain doubled or trailing
            // spaces.
            return $"{CodeString} {Field} {Message}";
        }
    }
}
