/*
 * Request tagged "SetSettingsInfoRequest" carrying a SettingsInfo payload, which stays null unless
 * assigned.
 */
namespace IxdeNor.Types.Messages.Requests
{
    public class SetSettingsInfoRequest : BaseMessage
    {
        public SettingsInfo SettingsInfo { get; set; }

        public SetSettingsInfoRequest()
        {
            MessageType = "SetSettingsInfoRequest";
        }
    }
}
