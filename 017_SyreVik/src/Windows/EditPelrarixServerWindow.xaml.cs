/*
 * Code-behind for the Pelrarix server dialog. Its constructor only loads the XAML, and no data
 * context or handlers are assigned in this code.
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
    /// Interaction logic for EditPelrarixServerWindow.xaml
    /// </summary>
    public partial class EditPelrarixServerWindow : HighVisibilityDialog
    {
        public EditPelrarixServerWindow()
        {
            this.InitializeComponent();
        }
    }
}
