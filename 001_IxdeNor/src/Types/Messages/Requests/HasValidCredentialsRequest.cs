/*
 * Request tagged "HasValidCredentialsRequest" carrying a SettingsInfo payload, which stays null
 * unless assigned.
 */
namespace IxdeNor.Types.Messages.Requests
{
    public class HasValidCredentialsRequest : BaseMessage
    {
        public SettingsInfo SettingsInfo { get; set; }

        public HasValidCredentialsRequest()
        {
            MessageType = "HasValidCredentialsRequest";
        }
    }
}
