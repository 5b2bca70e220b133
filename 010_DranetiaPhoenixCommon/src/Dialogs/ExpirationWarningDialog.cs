/*
 * WPF code-behind for a dialog built on HighVisibilityDialog; it adds no logic beyond loading its
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Dialogs
{
    /// <summary>
    /// Interaction logic for ExpirationWarningDialog.xaml
    /// </summary>
    public partial class ExpirationWarningDialog : HighVisibilityDialog
    {
        public ExpirationWarningDialog()
        {
            // Builds the content defined in the companion XAML, so without this call the dialog
            // shows no content.
            InitializeComponent();
        }
    }
}
