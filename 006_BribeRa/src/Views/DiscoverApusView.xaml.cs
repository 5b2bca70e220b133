using System.Windows.Controls;

namespace BribeRa.Views
{
    /// <summary>
    /// Interaction logic for DiscoverApusView.xaml
    /// </summary>
    internal partial class DiscoverApusView : UserControl
    {
        public DiscoverApusView()
        {
            InitializeComponent();
        }
    }
}
