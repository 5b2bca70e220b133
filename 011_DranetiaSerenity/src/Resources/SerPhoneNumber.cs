using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
 
namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// SerPhoneNumber
    /// </summary>
    public class SerPhoneNumber : SerResourceBase, ISerPhoneNumber
    {
        #region public properties

        /// <summary>
        /// The number text exactly as the JSON gives it.
        /// </summary>
        [JsonProperty(PropertyName = "number")]
        public string Number { get; set; }

        /// <summary>
        /// Read from the JSON type key. SerUserInfo reads only the number of the first entry.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public PhoneType PhoneType { get; set; }

        #endregion //public properties
    }
}
