using System;
using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components.Buttons
{
    /// <summary>
    /// ComboBox used as a drop-down button that raises ItemClicked with the chosen entry, then
    /// clears its selection.
    /// </summary>
    public class ComboBoxButton : ComboBox
    {
        public static readonly DependencyProperty ButtonContentProperty;
        public static readonly DependencyProperty ButtonStyleProperty;

        

        public object ButtonContent
        {
            get { return GetValue(ButtonContentProperty); }
            set { SetValue(ButtonContentProperty, value); }
        }

        public Style ButtonStyle
        {
            get { return (Style)GetValue(ButtonStyleProperty); }
            set { SetValue(ButtonStyleProperty, value); }
        }


        public event EventHandler<ItemClickedEventArgs> ItemClicked;

        /// <summary>
        /// Both properties have no metadata, so they default to null and have no change callbacks.
        /// </summary>
        static ComboBoxButton()
        {
            ButtonContentProperty =
                 DependencyProperty.Register("ButtonContent", typeof(object), typeof(ComboBoxButton), null);
            ButtonStyleProperty =
                 DependencyProperty.Register("ButtonStyle", typeof(Style), typeof(ComboBoxButton), null);

            //This OverrideMetadata call tells the system that this element wants to provide a style that is different than its base class.
            //This style is defined in the Generic.xaml file
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ComboBoxButton),
                new FrameworkPropertyMetadata(typeof(ComboBoxButton)));
            
        }

        public ComboBoxButton()
        {
            SelectionChanged += ComboBoxButton_SelectionChanged;
        }
        
        /// <summary>
        /// Setting SelectedIndex to -1 raises SelectionChanged again with SelectedItem null, and
        /// the null check ends that second pass without raising ItemClicked.
        /// </summary>
        private void ComboBoxButton_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the selection lets the same entry be picked again and still raise
            // ItemClicked.
            if (SelectedItem != null)
            {
                if (ItemClicked != null)
                    ItemClicked(this, new ItemClickedEventArgs(SelectedItem, SelectedIndex));

                //Reset the drop down button back to the button style template. will be ignored if the selected item no longer exists
                SelectedIndex = -1;
            }
        }
    }


    
    /// <summary>
    /// The selected item and index are stored and exposed through read-only properties.
    /// </summary>
    public class ItemClickedEventArgs : EventArgs
    {
        private readonly object _selectedItem;
        private readonly int _selectedIndex;

        public object SelectedItem { get { return _selectedItem; } }

        public int SelectedIndex { get { return _selectedIndex; } }

        public ItemClickedEventArgs(object selectedItem, int selectedIndex)
        {
            _selectedItem = selectedItem;
            _selectedIndex = selectedIndex;
        }
    }

}
