using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Interfaces.User;
using Dranetia.Serenity.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Holds user and employee details read from JSON. PhoneNumber exposes only the first phone
    /// number. FriendlyName builds a display name once and caches it in a private field.
    /// </summary>
    internal class SerUserInfo : ISerUserInfo, IEmployeeInfo
    {
        public SerUserInfo()
        {
            // Starting with an empty list lets PhoneNumber work when the JSON omits phone_numbers.
            PhoneNumbers = new List<SerPhoneNumber>();
        }

        //// User

        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
         
        /// <summary>
        /// The setter is not public; Newtonsoft.Json fills it because the property is attributed.
        /// </summary>
        [JsonProperty("_system_id")]
        public string SystemId { get; protected set; }

        //// Employee

        [JsonProperty(PropertyName = "employee_id")]
        public string EmployeeId { get; set; }

        [JsonProperty(PropertyName = "note")]
        public string Note { get; set; }

        [JsonProperty(PropertyName = "phone_numbers")]
        public IList<SerPhoneNumber> PhoneNumbers { get; internal set; }

        #region public properties
        [JsonIgnore]
        public string PhoneNumber
        {
            get
            {
                var number = PhoneNumbers.FirstOrDefault();
                // Returns an empty string when there are no phone numbers.
                return number?.Number ?? string.Empty;
            }
        }

        [JsonIgnore]
        public string FriendlyName
        {
            get
            {
                // After the first computation the cached name is returned, so later changes to the
                // name properties do not show here.
                if (_friendlyName.HasValue())
                {
                    return _friendlyName;
                }

                // A missing part trims away: FirstName "Ana" with a null LastName gives "Ana ",
                // which trims to "Ana"; if both are missing the result is empty and Name is used.
                var fullName = (FirstName + " " + LastName).Trim();

                if (string.IsNullOrWhiteSpace(fullName))
                {
                    fullName = Name;
                }

                _friendlyName = fullName;
                return _friendlyName;
            }
        }

        #endregion

        [JsonIgnore]
        private string _friendlyName;
    }
}
