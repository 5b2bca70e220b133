/*
 * Code-behind of a high-visibility dialog that only loads its XAML; everything it shows is
 * declared there.
 */
using Dranetia.Phoenix.Common.Dialogs;

namespace SyreVik.Windows
{
    /// <summary>
    /// Interaction logic for AddOrEditCameraMapWindow.xaml
    /// </summary>
    public partial class AddOrEditCameraMapWindow : HighVisibilityDialog
    {
        public AddOrEditCameraMapWindow()
        {
            this.InitializeComponent();
        }
    }
}
