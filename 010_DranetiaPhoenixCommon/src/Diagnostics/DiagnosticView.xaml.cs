using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Diagnostics
{
    /// <summary>
    /// Interaction logic for DiagnosticView.xaml
    /// </summary>
    public partial class DiagnosticView : UserControl
    {
        public DiagnosticView()
        {
            // Builds the controls declared in the XAML markup.
            InitializeComponent();
        }
    }
}
