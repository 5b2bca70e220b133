using System.Windows.Controls;

namespace BribeRa.Views
{
    /// <summary>
    /// Interaction logic for ManageApusView.xaml
    /// </summary>
    internal partial class ManageApusView : UserControl
    {
        public ManageApusView()
        {
            InitializeComponent();
        }
    }
}
