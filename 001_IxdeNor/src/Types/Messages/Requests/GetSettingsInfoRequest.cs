/*
 * Request with no payload; only its MessageType tag identifies it.
 */
namespace IxdeNor.Types.Messages.Requests
{
    public class GetSettingsInfoRequest : BaseMessage
    {
        public GetSettingsInfoRequest()
        {
            MessageType = "GetSettingsInfoRequest";
        }
    }
}
