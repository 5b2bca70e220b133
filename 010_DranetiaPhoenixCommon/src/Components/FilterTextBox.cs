/*
 * Hint text box that clears itself when Escape is pressed or when the template's clear button is
 * clicked, and carries an image for its template to show.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Components
{
    public class FilterTextBox : HintTextBox
    {
        private Button _clearButton;

        public static readonly DependencyProperty SearchImageProperty =
            DependencyProperty.Register(
                "SearchImage",
                typeof(ImageSource),
                typeof(FilterTextBox),
                new FrameworkPropertyMetadata(null));

        public FilterTextBox()
        {
            // Hooked in the constructor, so Escape clears the text whether or not the template
            // supplies a clear button.
            KeyDown += FilterTextBox_KeyDown;
        }

        private void FilterTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Clear();
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The clear button is optional: if the template has no Button named PART_ClearButton,
            // the cast yields null and only Escape clears.
            _clearButton = GetTemplateChild("PART_ClearButton") as Button;

            if (_clearButton != null)
            {
                _clearButton.Click += ClearButton_Click;
            }
        }

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            Clear();
        }

        #region Search Image
        /// <summary>
        /// Not read by this class; it defaults to null and is there for the template to bind to.
        /// </summary>
        public ImageSource SearchImage
        {
            get { return (ImageSource)GetValue(SearchImageProperty); }
            set { SetValue(SearchImageProperty, value); }
        }
        #endregion
    }
}
