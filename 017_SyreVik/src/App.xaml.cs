using System;
using System.Runtime.InteropServices;
using System.Windows;
using CommonServiceLocator;
using NLog;
using Prism.Unity;
using SyreVik.Utils;
using SyreVik.ViewModels;
using Unity;

// SingleInstance names its wait handle after this Guid.
[assembly: Guid("a113454e-c030-4c32-ad6a-2b52390c7b3a")]

namespace SyreVik
{
    /// <summary>
    /// The start: registers the services, shows the status window and opens the WCF settings channel.
    /// </summary>
    public partial class App : Application
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        protected override async void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            var container = new UnityContainer().AddNewExtension<RegisterTypes>();
            var locator = new UnityServiceLocatorAdapter(container);
            ServiceLocator.SetLocatorProvider(() => locator);

            var window = new MainWindow();
            window.StatusView.DataContext = new StatusViewModel();
            window.Show();

            try
            {
                await ConnectionManager.OpenChannel();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Threw while OpenChannel");
            }
        }
    }
}
