/*
 * MVVM Light message carrying one arbitrary item, fixed at construction and read-only after.
 */
using GalaSoft.MvvmLight.Messaging;

namespace Dranetia.Phoenix.Shared.Messages
{
    public class ScrollIntoViewMessage : MessageBase
    {
        public object Item { get; }

        public ScrollIntoViewMessage(object item)
        {
            Item = item;
        }
    }
}
