/*
 * Runs once the main view loads. It fills the header, body and footer regions, connects to the
 * middleware when a host is set, and then logs in to the video system.
 */
using Prism.Commands;
using DalriMex.Extensions;
using DalriMex.Services.Settings.Models;
using PelrarixPlugin.Services.PluginHost;
using PelrarixPlugin.Types;
using PelrarixPlugin.Views;

namespace PelrarixPlugin.ViewModels
{
    internal class PrimaryViewModel : BaseViewModel
    {
        public DelegateCommand LoadedCmd { get; }

        public PrimaryViewModel()
        {
            LoadedCmd = new DelegateCommand(OnLoaded);
        }

        private async void OnLoaded()
        {
            AppSettings = ReadConfig();

            // nameof(Const.HeaderRegion) gives "HeaderRegion", the same text as the constant's
            // value.
            RegionMgr.RequestNavigate(nameof(Const.HeaderRegion), nameof(HeaderView));
            RegionMgr.RequestNavigate(nameof(Const.BodyRegion), nameof(BrowserView));
            RegionMgr.RequestNavigate(nameof(Const.FooterRegion), nameof(FooterView));

            // With no middleware host configured the client is never connected; the video-system
            // login still runs.
            if (!string.IsNullOrEmpty(AppSettings.MiddlewareHost))
            {
				await Client.Instance.ConnectForever();
			}

            var vxInfo = await PluginHost.GetVxInfo();

            await VxApi.LoginForever(vxInfo);

        }
    }
}
