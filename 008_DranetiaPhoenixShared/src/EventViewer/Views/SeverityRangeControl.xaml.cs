/*
 * Code-behind for the severity range control: the constructor only loads the XAML-defined layout
 * through InitializeComponent, and no further behaviour is added here.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Shared.EventViewer.Views
{
    /// <summary>
    /// Interaction logic for SeverityRangeControl.xaml
    /// </summary>
    public partial class SeverityRangeControl : UserControl
    {
        #region Public

        public SeverityRangeControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Protected

        #endregion

        #region Private

        #endregion
    }
}
