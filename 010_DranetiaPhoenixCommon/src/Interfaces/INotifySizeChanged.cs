/*
 * Raises ItemSizeChanged with a WPF Size as the event data.
 */
using System;
using Dranetia.Phoenix.Common.Events;

namespace Dranetia.Phoenix.Common.Interfaces
{
    public interface INotifySizeChanged
    {
        event EventHandler<EventArgs<System.Windows.Size>> ItemSizeChanged;
    }
}
