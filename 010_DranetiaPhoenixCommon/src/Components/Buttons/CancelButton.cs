using System.Windows;
using System.Windows.Controls;


namespace Dranetia.Phoenix.Common.Components.Buttons
{
    /// <summary>
    /// Button whose look comes only from the default style keyed to its own type, so a theme needs
    /// a style with that key or it renders without a template.
    /// </summary>
    public class CancelButton : Button
    {
        static CancelButton()
        {
            //This OverrideMetadata call tells the system that this element wants to provide a style that is different than its base class.
            //This style is defined in the Generic.xaml file
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CancelButton),
                new FrameworkPropertyMetadata(typeof(CancelButton)));
        }

        public CancelButton()
        {
            
        }
    }
}
