using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Components.Buttons
{
    /// <summary>
    /// A toggle button that shows Image on its face and its Content in a popup below it while it
    /// is checked. Clicking outside the popup closes it and unchecks the button.
    /// </summary>
    public class ImagePopupButton : ToggleButton
    {
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register("Image", typeof(ImageSource), typeof(ImagePopupButton), new FrameworkPropertyMetadata(null));

        static ImagePopupButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ImagePopupButton), new FrameworkPropertyMetadata(typeof(ImagePopupButton)));
        }

        public ImageSource Image
        {
            get => (ImageSource)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }
    }
}
