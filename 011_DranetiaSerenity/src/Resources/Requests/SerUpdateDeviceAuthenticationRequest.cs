using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    /// <summary>
    /// Gets the information for PUT request to update device authentication.
    /// </summary>
    public class SerUpdateDeviceAuthenticationRequest : SerResourceBase
    {
        /// <summary>
        /// Initializes an instance of <see cref="SerUpdateDeviceAuthenticationRequest"/> class.
        /// </summary>
        /// <param name="name">Device name</param>
        /// <param name="userName">Username to be updated.</param>
        /// <param name="password">New password to be updated.</param>
        public SerUpdateDeviceAuthenticationRequest(string name, string userName, string password)
        {
            // The name is sent along with the credentials, so it must hold the device's current
            // name.
            this.Name = name;
            this.Username = userName;
            this.Password = password;
        }

        /// <summary>
        /// Gets or sets the device name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the device user name.
        /// </summary>
        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets the device password.
        /// </summary>
        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }
    }
}
