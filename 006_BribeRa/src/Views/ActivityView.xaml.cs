using System.Windows.Controls;

namespace BribeRa.Views
{
    /// <summary>
    /// Interaction logic for ActivityView.xaml
    /// </summary>
    internal partial class ActivityView : UserControl
    {
        public ActivityView()
        {
            InitializeComponent();
        }
    }
}
