/*
 * Read-only user details that extend IEmployeeInfo with a system id and phone numbers; neither of
 * these has a setter.
 */
using Dranetia.Phoenix.Interfaces.User;
using Dranetia.Serenity.Resources;
using System.Collections.Generic;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerUserInfo : IEmployeeInfo
    {

        string SystemId
        {
            get;
        }

        IList<SerPhoneNumber> PhoneNumbers
        {
            get;
        }
    }
}
