/*
 * Hosts the web browser in a separate child process and controls which page it shows. When the
 * view loads, the browser process is started and its element is placed in the view. The saved URL
 * is then loaded or, if there is none, the settings view is shown. Returning from the settings
 * view with a SettingsModel parameter reloads the page with those values; other navigations only
 * reread configuration.
 */
using System;
using System.IO;
using System.Windows.Controls;
using NLog;
using Prism.Commands;
using Prism.Regions;
using RedGate.AppHost.Server;
using DalriMex.Services.Settings;
using PelrarixPlugin.Types.Remoting;
using PelrarixPlugin.Views;

namespace PelrarixPlugin.ViewModels
{
    internal class BrowserViewModel : BaseViewModel
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Set by LoadBrowser; until then calls through it throw, which OnNavigatedTo catches and
        /// logs.
        /// </summary>
        private DalriMex.Types.Remoting.IParentServices _parentServices;
        public DelegateCommand<ContentControl> LoadedCmd { get; }

        public BrowserViewModel()
        {
            LoadedCmd = new DelegateCommand<ContentControl>(OnLoaded);
        }

        private void OnLoaded(ContentControl parent)
        {
            // BeginInvoke queues the load on the UI thread, so it runs after the Loaded handler
            // returns instead of inside it.
            parent.Dispatcher.BeginInvoke(new Action(() => { LoadBrowser(parent); }));
        }

        public override void OnNavigatedTo(Prism.Regions.NavigationContext navigationContext)
        {
            base.OnNavigatedTo(navigationContext);

            var isSettingsModel = navigationContext.Parameters.ContainsKey("SettingsModel");
            if (isSettingsModel)
            {
                // The parameter carries the values just saved, so the page reloads with them
                // directly.
                AppSettings = navigationContext.Parameters.GetValue<PelrarixPlugin.Models.SettingsModel>("SettingsModel");
            }
            else
            {
                AppSettings = ReadConfig();
            }

            if (isSettingsModel)
            {
                try
                {
                    _parentServices.ChildServices.LoadWebPage(AppSettings.PelrarixUrl, AppSettings.PelrarixUser, AppSettings.PelrarixPassword, AppSettings.AutoLogin);
                }
                catch (Exception e)
                {
                    Log.Error("Error loading web page: " + e.Message);
                }
            }
        }

        private async void LoadBrowser(ContentControl parent)
        {
            try
            {
                IChildProcessHandle handle = null;
                // The child process runs the browser assembly; its element is created with the
                // locator so the child side can reach ParentServices.
                handle = new ChildProcessFactory().Create("Dranetia.WebBrowser.dll", false, true);


                var serviceProvider = new ParentServiceLocator();

                parent.Content = handle.CreateElement(serviceProvider);
                _parentServices = serviceProvider.ParentServices;

                // Waits one second before ChildServices is used to load a page.
                await System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(1000));

                AppSettings = ReadConfig();

                // An empty URL means nothing has been set up yet, so the settings view is shown
                // instead.
                if (string.IsNullOrEmpty(AppSettings.PelrarixUrl))
                {
                    RegionMgr.RequestNavigate(PelrarixPlugin.Const.BodyRegion, nameof(SettingsView));
                }
                else
                {
                    _parentServices.ChildServices.LoadWebPage(AppSettings.PelrarixUrl, AppSettings.PelrarixUser, AppSettings.PelrarixPassword, AppSettings.AutoLogin);
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Threw while trying to load the browser");
                
                // On failure the exception text replaces the browser, so the user sees why it did
                // not load.
                parent.Content = new TextBlock()
                {
                    Text = e.ToString()
                };
            }
        }
    }
}
