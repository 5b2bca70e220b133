/*
 * An item placed on a designer surface: its position, size, selection and load state, backing
 * element and data context. Selecting it can also bring it to the front.
 */
using System.Windows;

namespace Dranetia.Phoenix.Common.Components.DesignerControl
{
    public interface IDesignerItem
    {
        bool IsSelected { get; }

        double Left { get; }

        double Top { get; }

        bool IsLoaded { get; }

        double ItemWidth { get; set; }

        double ItemHeight { get; set; }

        FrameworkElement Element { get; }

        object DataContext { get; }

        void SetIsSelected(bool value, bool bringToFront = false);

        void BringIntoView();
    }
}
