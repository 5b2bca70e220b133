/*
 * Builds a user edit body from names, employee id, email, note and phone numbers. Every value
 * except the note and the phone numbers is fixed by the constructor.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditUserRequest
    {
        public SerEditUserRequest(
            string firstName, 
            string lastname, 
            string employeeId, 
            string email, 
            string note, 
            List<SerPhoneNumber> phoneNumbers)
        {
            FirstName = firstName;
            LastName = lastname;
            EmployeeId = employeeId;
            // Only an exactly empty email is turned into null, and null or whitespace values pass
            // through unchanged, so "" is sent as null while " " stays a single space.
            Email = email != string.Empty ? email : null;
            Note = note;
            PhoneNumbers = phoneNumbers;
        }

        [JsonProperty(PropertyName = "first_name")]
        public string FirstName { get; private set; }

        [JsonProperty(PropertyName = "last_name")]
        public string LastName { get; private set; }

        [JsonProperty(PropertyName = "employee_id")]
        public string EmployeeId { get; private set; }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; private set; }

        [JsonProperty(PropertyName = "note")]
        public string Note { get; set; }

        [JsonProperty(PropertyName = "phone_numbers")]
        public List<SerPhoneNumber> PhoneNumbers { get; set; }

    }
}
