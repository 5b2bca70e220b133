/*
 * Header commands: one toggles the body region between the browser and settings views, and the
 * other closes the plugin or the stand-alone app through IPluginHostSvc.
 */
using Prism.Commands;
using DalriMex.Extensions;
using PelrarixPlugin.Services.PluginHost;
using PelrarixPlugin.Types;

namespace PelrarixPlugin.ViewModels
{
    internal class HeaderViewModel : BaseViewModel
    {
        private readonly IPluginHostSvc _pluginHost;

        public DelegateCommand SettingsCmd { get; }
        public DelegateCommand CloseCmd { get; }

        public HeaderViewModel(IPluginHostSvc pluginHost)
        {
            _pluginHost = pluginHost;
            SettingsCmd = new DelegateCommand(OnSettings);
            CloseCmd = new DelegateCommand(OnClose);
        }

        private void OnSettings()
        {
            // Same toggle as the footer: from the browser to settings, otherwise back to the
            // browser.
            string view = IsBrowserDisplayed
                ? nameof(Views.SettingsView)
                : nameof(Views.BrowserView);

            RegionMgr.RequestNavigate(Const.BodyRegion, view);
        }

        private void OnClose()
        {
            _pluginHost.RequestClose().RunAsync();
        }
    }
}
