/*
 * Modifiable Twilio account settings: the from and to phone numbers, the account SID and the auth
 * token, all held as plain strings.
 */
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerTwilioInfo : IModifiableResource
    {

        string FromNumber
        {
            get;
            set;
        }

        string ActSID
        {
            get;
            set;
        }

        string AuthToken
        {
            get;
            set;
        }


        string ToNumber
        {
            get;
            set;
        }
    }
}
