/*
 * Adds a Hint string property to TextBox and looks up its default style under HintTextBox, so that
 * style decides how and where Hint appears.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// A text box that shows Hint while it holds no text.
    /// </summary>
    public class HintTextBox : TextBox
    {
        public static readonly DependencyProperty HintProperty =
            DependencyProperty.Register("Hint", typeof(string), typeof(HintTextBox), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Without this override, the plain TextBox style would apply instead of the one keyed to
        /// HintTextBox.
        /// </summary>
        static HintTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HintTextBox), new FrameworkPropertyMetadata(typeof(HintTextBox)));
        }

        public string Hint
        {
            get => (string)GetValue(HintProperty);
            set => SetValue(HintProperty, value);
        }
    }
}
