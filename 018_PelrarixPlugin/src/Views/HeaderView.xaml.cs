/*
 * A user control that only loads the layout declared in its XAML.
 */
using System.Windows.Controls;

namespace PelrarixPlugin.Views
{
    public partial class HeaderView : UserControl
    {
        public HeaderView()
        {
            InitializeComponent();
        }
    }
}
