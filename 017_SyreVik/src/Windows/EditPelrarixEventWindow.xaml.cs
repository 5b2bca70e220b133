/*
 * Code-behind for a high-visibility dialog. Its constructor only loads the XAML content, and no
 * data context or handlers are set in this code.
 */
using NLog;
using Dranetia.Phoenix.Common.Dialogs;
using Dranetia.Phoenix.Common.Interfaces;
using System.Windows.Controls;
using SyreVik.Utils;
using SyreVik.ViewModels;
using DalriMex.Models;

namespace SyreVik.Windows
{
    /// <summary>
    /// Interaction logic for EditPelrarixEventWindow.xaml
    /// </summary>
    public partial class EditPelrarixEventWindow : HighVisibilityDialog
    {
        public EditPelrarixEventWindow()
        {
            this.InitializeComponent();
        }
    }
}
