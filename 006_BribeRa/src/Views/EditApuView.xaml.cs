using System.Windows.Controls;

namespace BribeRa.Views
{
    /// <summary>
    /// Interaction logic for EditApuView.xaml
    /// </summary>
    internal partial class EditApuView : UserControl
    {
        public EditApuView()
        {
            InitializeComponent();
        }
    }
}
