using System.Windows;
using System.Windows.Controls;
using PelrarixPlugin.ViewModels;

namespace PelrarixPlugin.Views
{
    /// <summary>
    /// Shows the plate server's web pages in the out-of-process browser element.
    /// </summary>
    public partial class BrowserView : UserControl
    {
        public BrowserView()
        {
            InitializeComponent();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            (DataContext as BrowserViewModel)?.LoadedCmd.Execute(BrowserHost);
        }
    }
}
