/*
 * The parts of a WPF text block used for measuring: desired size, Measure, tooltip and inline
 * runs.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;

namespace Dranetia.Phoenix.Common.Interfaces
{
    public interface ITextBlock
    {
        Size DesiredSize { get; }
        object ToolTip { get; set; }

        void Measure(Size size);
        ICollection<Inline> Inlines { get; }
    }
}
