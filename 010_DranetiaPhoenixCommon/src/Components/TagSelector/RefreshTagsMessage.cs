/*
 * A field-less MVVM Light message, so its type alone identifies it.
 */
using GalaSoft.MvvmLight.Messaging;

namespace Dranetia.Phoenix.Common.Components.TagSelector
{
    public class RefreshTagsMessage : MessageBase
    {}
}
