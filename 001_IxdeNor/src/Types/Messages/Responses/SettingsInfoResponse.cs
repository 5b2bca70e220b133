/*
 * Response tagged "SettingsInfoResponse" that carries a SettingsInfo, null until assigned.
 */
namespace IxdeNor.Types.Messages.Responses
{
    public class SettingsInfoResponse : BaseMessage
    {
        public SettingsInfo SettingsInfo { get; set; }
        public SettingsInfoResponse()
        {
            MessageType = "SettingsInfoResponse";
        }
    }
}
