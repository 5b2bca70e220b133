/*
 * A user control whose whole content is declared in its XAML.
 */
using System.Windows.Controls;

namespace PelrarixPlugin.Views
{
    public partial class SettingsView : UserControl
    {
        public SettingsView()
        {
            InitializeComponent();
        }
    }
}
