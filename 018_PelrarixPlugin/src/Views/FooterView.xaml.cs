/*
 * A user control whose content comes entirely from its XAML.
 */
using System.Windows.Controls;

namespace PelrarixPlugin.Views
{
    public partial class FooterView : UserControl
    {
        public FooterView()
        {
            InitializeComponent();
        }
    }
}
