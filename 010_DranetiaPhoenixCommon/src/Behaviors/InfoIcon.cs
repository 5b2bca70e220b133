using System.Windows;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Behaviors
{
    /// <summary>
    /// An attached prop that let components have an associated icon 
    /// for displaying information.
    /// </summary>
    public class InfoIcon
    {
        /// <summary>
        /// Which text to show in the tooltip when hovering the info icon
        /// </summary>
        public static DependencyProperty InfoTextProperty
            = DependencyProperty.RegisterAttached("InfoText", typeof(string), typeof(InfoIcon),
                new PropertyMetadata());

        /// <summary>
        /// XAML finds attached properties through static Get/Set methods named after the property,
        /// so these names must stay InfoText and InfoImageSource.
        /// </summary>
        public static void SetInfoText(DependencyObject obj, string value)
        {
            obj.SetValue(InfoTextProperty, value);
        }

        /// <summary>
        /// Returns null when no text was set, since the metadata gives no default.
        /// </summary>
        public static string GetInfoText(DependencyObject obj)
        {
            return (string)obj.GetValue(InfoTextProperty);
        }

        /// <summary>
        /// Which image to use fo the icon.
        /// </summary>
        public static DependencyProperty InfoImageSourceProperty
            = DependencyProperty.RegisterAttached("InfoImageSource", typeof(ImageSource), typeof(InfoIcon),
                new PropertyMetadata());

        public static void SetInfoImageSource(DependencyObject obj, ImageSource value)
        {
            obj.SetValue(InfoImageSourceProperty, value);
        }

        /// <summary>
        /// Returns null when no image was set, since the metadata gives no default.
        /// </summary>
        public static ImageSource GetInfoImageSource(DependencyObject obj)
        {
            return (ImageSource)obj.GetValue(InfoImageSourceProperty);
        }
    }
}
