using System;

namespace Dranetia.Phoenix.Common.Windows
{
    /// <summary>
    /// Raised when a window enters (true) or leaves (false) its move/resize loop.
    /// </summary>
    public class IsDraggingChangedEventArgs : EventArgs
    {
        public IsDraggingChangedEventArgs(bool isDragging)
        {
            IsDragging = isDragging;
        }

        public bool IsDragging { get; }
    }
}
