/*
 * Payload-free MVVM Light message; its type alone is the signal.
 */
using GalaSoft.MvvmLight.Messaging;

namespace Dranetia.Phoenix.Shared.Messages
{
    public class ApplicationExitMessage : MessageBase
    {
    }
}
