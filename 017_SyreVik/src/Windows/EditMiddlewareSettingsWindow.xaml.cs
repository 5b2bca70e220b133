/*
 * Code-behind of a high-visibility dialog whose whole content and layout come from its XAML
 * markup, loaded here.
 */
using Dranetia.Phoenix.Common.Dialogs;

namespace SyreVik.Windows
{
    /// <summary>
    /// Interaction logic for EditMiddlewareSettingsWindow.xaml
    /// </summary>
    public partial class EditMiddlewareSettingsWindow : HighVisibilityDialog
    {
        public EditMiddlewareSettingsWindow()
        {
            this.InitializeComponent();
        }
    }
}
