using System.Windows;
using System.Windows.Controls;
using PelrarixPlugin.ViewModels;

namespace PelrarixPlugin.Views
{
    /// <summary>
    /// The plug-in's root: header, body and footer regions; loading it starts the plug-in.
    /// </summary>
    public partial class PrimaryView : UserControl
    {
        public PrimaryView()
        {
            InitializeComponent();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            (DataContext as PrimaryViewModel)?.LoadedCmd.Execute();
        }
    }
}
