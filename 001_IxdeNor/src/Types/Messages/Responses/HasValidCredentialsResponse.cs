/*
 * Response tagged "HasValidCredentialsResponse" with two independent flags, VxValid and
 * SavViValid, both false until set.
 */
namespace IxdeNor.Types.Messages.Responses
{
    public class HasValidCredentialsResponse : BaseMessage
    {
        public bool VxValid { get; set; }

        public bool SavViValid { get; set; }

        public HasValidCredentialsResponse()
        {
            MessageType = "HasValidCredentialsResponse";
        }
    }
}
