/*
 * Combo box that stores extra margin, brush and style values as dependency properties, none of
 * which this class reads itself, and that opens its drop-down the first time it receives focus.
 * Properties registered without metadata default to an all-zero Thickness or to null, and
 * ApplyFirstItemStyle defaults to false.
 */
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components
{
    public class SeComboBox : ComboBox
    {
        public static readonly DependencyProperty ContentMarginProperty
            = DependencyProperty.Register("ContentMargin", typeof (Thickness), typeof (SeComboBox));

        public static readonly DependencyProperty ToggleButtonForegroundProperty
            = DependencyProperty.Register("ToggleButtonForeground", typeof (Brush), typeof (SeComboBox));

        public static readonly DependencyProperty ToggleButtonMarginProperty =
            DependencyProperty.Register("ToggleButtonMargin", typeof (Thickness), typeof (SeComboBox));

        public static readonly DependencyProperty ToggleButtonStyleProperty =
            DependencyProperty.Register("ToggleButtonStyle", typeof (Style), typeof (SeComboBox));

        public static readonly DependencyProperty ApplyFirstItemStyleProperty
            = DependencyProperty.Register("ApplyFirstItemStyle", typeof (bool), typeof (SeComboBox), new PropertyMetadata(false));

        public Thickness ContentMargin
        {
            get { return (Thickness)GetValue(ContentMarginProperty); }
            set { SetValue(ContentMarginProperty, value); }
        }

        public Brush ToggleButtonForeground
        {
            get { return (Brush)GetValue(ToggleButtonForegroundProperty); }
            set { SetValue(ToggleButtonForegroundProperty, value); }
        }

        public Thickness ToggleButtonMargin
        {
            get { return (Thickness)GetValue(ToggleButtonMarginProperty); }
            set { SetValue(ToggleButtonMarginProperty, value); }
        }

        public Style ToggleButtonStyle
        {
            get { return (Style)GetValue(ToggleButtonStyleProperty); }
            set { SetValue(ToggleButtonStyleProperty, value); }
        }

        public bool ApplyFirstItemStyle
        {
            get { return (bool)GetValue(ApplyFirstItemStyleProperty); }
            set { SetValue(ApplyFirstItemStyleProperty, value); }
        }
        /// <summary>
        /// Per-instance flag: only the first GotFocus opens the drop-down, and later focus changes
        /// leave it closed until the user opens it.
        /// </summary>
        bool _isFirstTime = true;
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            // GotFocus is a bubbling routed event, so focus moving to an element inside the combo
            // box, such as an editable text box, also reaches here and can use up the first-time
            // open.
            if (_isFirstTime)
            {
                _isFirstTime = false;
                IsDropDownOpen = true;
            }
        }
    }
}
