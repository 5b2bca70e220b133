/*
 * Represents a user as a name plus display text; the name is the base ValueModel value, which Name
 * returns. The four-argument constructor builds the display text from the name and whichever of
 * first and last name are non-empty, and it also stores the UPN. The two-argument constructor
 * takes the display text as given and leaves those three null.
 */
using Dranetia.Phoenix.Common.Model;

namespace Dranetia.Phoenix.Shared.EventViewer.Models
{
    public class EventViewerUserModel : ValueModel<string>
    {
        public EventViewerUserModel(string name, string friendlyName) :
            base(name, friendlyName)
        {
            
        }

        public EventViewerUserModel(string name, string firstName, string lastName, string upn) : 
            base(name, GetFriendlyName(name, firstName, lastName))
        {
            FirstName = firstName;
            LastName = lastName;
            Upn = upn;
        }

        public string Name => Value;
        public string FirstName { get; }
        public string LastName { get; }
        public string Upn { get; }

        /// <summary>
        /// Example: ("op1", "Ann", "Lee") gives "op1 (Ann Lee)", ("op1", "", "Lee") gives "op1
        /// (Lee)", and with both names empty or null the result is just "op1".
        /// </summary>
        private static string GetFriendlyName(string name, string firstName, string lastName)
        { 
            return string.IsNullOrEmpty(firstName) == false && string.IsNullOrEmpty(lastName) == false 
                ? $"{name} ({firstName} {lastName})" 
                : string.IsNullOrEmpty(firstName) == false
                    ? $"{name} ({firstName})"
                    : string.IsNullOrEmpty(lastName) == false 
                        ? $"{name} ({lastName})" 
                        : name;
        }
    }
}
