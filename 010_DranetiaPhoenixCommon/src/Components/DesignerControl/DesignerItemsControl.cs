using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components.DesignerControl
{
    /// <summary>
    /// This basic items control is intended for use into a <see cref="DesignerCanvas"/>.
    /// </summary>
    public abstract class DesignerItemsControl : ItemsControl
    {
        /// <summary>
        /// Gets or sets a value that indicates whether selected item can be modified.
        /// </summary>
        public bool IsReadOnly
        {
            // XAML and bindings read and write the dependency property directly and skip this
            // wrapper, so logic added here would not run for them.
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        /// <summary>
        /// Gets or sets the delay in milliseconds between a click is detected on selected item and the selection event is raised.
        /// </summary>
        /// <remarks>
        ///     Note: The delay is discarded when ctrl is pressed.
        /// </remarks>
        public int SelectionChangedDelay
        {
            // Defaults to 200 milliseconds through the registered metadata. No validation or
            // coercion is registered, so zero or negative values are stored as given.
            get => (int)GetValue(SelectionChangedDelayProperty);
            set => SetValue(SelectionChangedDelayProperty, value);
        }

        /// <summary>
        /// Gets or sets a value that indicates whether selection changed delay should be discarded. This is the equivalent of systematically clicking
        /// with the Ctrl key down. This should be dynamically set to true only if selection is heavily modified (not a variable value reflecting current selection).
        /// </summary>
        /// <remarks>
        ///     Value default to false.
        /// </remarks>
        public bool IsSelectionOnlyMode
        {
            // A plain wrapper for the same reason as IsReadOnly; the false default comes from the
            // registered metadata.
            get => (bool)GetValue(IsSelectionOnlyModeProperty);
            set => SetValue(IsSelectionOnlyModeProperty, value);
        }

        /// <summary>
        /// Identifies the <see cref="DesignerItemsControl.IsReadOnly"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(DesignerItemsControl),
            new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Identifies the <see cref="DesignerItemsControl.SelectionChangedDelay"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectionChangedDelayProperty =
            DependencyProperty.Register("SelectionChangedDelay", typeof(int), typeof(DesignerItemsControl),
            new FrameworkPropertyMetadata(200));

        /// <summary>
        /// Identifies the <see cref="DesignerItemsControl.IsSelectionOnlyMode"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsSelectionOnlyModeProperty =
            DependencyProperty.Register("IsSelectionOnlyMode", typeof(bool), typeof(DesignerItemsControl),
            new FrameworkPropertyMetadata(false));
    }
}
