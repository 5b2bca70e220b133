
namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Used to deserialize ConfigAuth response.
    /// </summary>
    public class ConfigAuthResponse
    {
        /// <summary>
        /// True if the config operation succeeded, false otherwise.
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// Server message result with auth info.
        /// </summary>
        public string Message { get; set; }
    }
}
