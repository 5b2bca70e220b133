using System.Windows.Controls;

namespace CustomBundleUI.Views
{
    /// <summary>
    /// The finish-page view of InstallFinishExtraContentViewModel (found by Caliburn's naming convention).
    /// </summary>
    public partial class InstallFinishExtraContentView : UserControl
    {
        public InstallFinishExtraContentView()
        {
            InitializeComponent();
        }
    }
}
