/*
 * Code-behind for a high-visibility dialog whose constructor only loads its XAML. No data context
 * or handlers are set here.
 */
using NLog;
using Dranetia.Phoenix.Common.Dialogs;
using Dranetia.Phoenix.Common.Interfaces;
using System.Windows.Controls;
using SyreVik.Utils;
using SyreVik.ViewModels;

namespace SyreVik.Windows
{
    /// <summary>
    /// Interaction logic for EditVxSystemWindow.xaml
    /// </summary>
    public partial class EditVxSystemWindow : HighVisibilityDialog
    {
        public EditVxSystemWindow()
        {
            this.InitializeComponent();
        }
    }
}
