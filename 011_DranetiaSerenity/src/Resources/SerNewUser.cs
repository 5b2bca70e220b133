/*
 * Carries the fields sent when creating a user, with each property mapped to a snake_case JSON key
 * by its JsonProperty attribute. The constructor stamps the resource type as "NewUser", so every
 * instance is labeled for the receiving side without callers setting it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Requests;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace Dranetia.Serenity.Resources
{
    public class SerNewUser : SerResourceBase, ISerNewUser
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "allow_run_as")]
        public bool AllowRunAs { get; set; }

        /// <summary>
        /// Nullable, unlike the other flags, so a caller can leave LDAP bypass unset instead of
        /// forcing true or false.
        /// </summary>
        [JsonProperty(PropertyName = "bypass_ldap")]
        public bool? BypassLdap { get; set; }

        [JsonProperty(PropertyName = "password_expiration_disabled")]
        public bool PasswordExpirationDisabled { get; set; }
        
        [JsonProperty(PropertyName = "change_password")]
        public bool ChangePassword { get; set; }

        [JsonProperty(PropertyName = "first_name")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "last_name")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        /// <summary>
        /// The JSON key is the singular "note" even though the property is named Notes.
        /// </summary>
        [JsonProperty(PropertyName = "note")]
        public string Notes { get; set; }
        
        [JsonProperty(PropertyName = "employee_id")]
        public string EmployeeId { get; set; }

        [JsonProperty(PropertyName = "phone_numbers")]
        public List<ISerPhoneNumber> PhoneNumbers { get; set; }

        public string NewUserId { get; set; }

        public SerNewUser()
        {
            Type = "NewUser";
        }
    }
}
