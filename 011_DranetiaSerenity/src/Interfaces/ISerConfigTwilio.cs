/*
 * Twilio SMS settings: sender number, ActSID, auth token and an enable flag. ValidateSmsServer
 * takes a destination number and returns a bool.
 */
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigTwilio : IModifiableResource
    {
        string FromNumber { get; set; }

        string ActSID { get; set; }

        string AuthToken { get; set; }

        bool IsSmsEnabled { get; set; }

        Task<bool> ValidateSmsServer(string toNumber);
    }
}
