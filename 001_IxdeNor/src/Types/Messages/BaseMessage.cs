/*
 * Base carrying a MessageType tag, empty here; each subclass sets its own.
 */
namespace IxdeNor.Types.Messages
{
    public class BaseMessage
    {
        public string MessageType { get; set; }

        public BaseMessage()
        {
            MessageType = string.Empty;
        }
    }
}
