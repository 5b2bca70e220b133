using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Represents a control that displays a busy spinner (swirl) while data is loading...
    /// </summary>
    public class CellLoadingSpinnerBase : Control
    {
        static CellLoadingSpinnerBase()
        {
            // Its look comes from the theme style keyed to this type. Derived types inherit that
            // key unless they override it.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CellLoadingSpinnerBase), new FrameworkPropertyMetadata(typeof(CellLoadingSpinnerBase)));
        }
    }
}
