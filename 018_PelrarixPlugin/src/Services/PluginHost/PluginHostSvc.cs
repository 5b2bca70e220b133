/*
 * Supplies the close action and the video-system connection details, choosing between two modes:
 * hosted as a plugin when Utils.PluginHost is set, or running stand-alone. In plugin mode both
 * come from the host, with the connection taken from its authentication service. Stand-alone, the
 * app shuts itself down and the connection uses fixed values.
 */
using System;
using System.Configuration;
using System.Threading.Tasks;
using System.Windows;
using Dranetia.Phoenix.PluginHostInterfaces;
using DalriMex.Services.Settings;
using DalriMex.Services.Settings.Models;
using DalriMex.Services.VxApi.Types;

namespace PelrarixPlugin.Services.PluginHost
{
    internal class PluginHostSvc : IPluginHostSvc
    {
        private readonly IOCCHostSerenity _hostSerenity;

        private bool IsPlugin => Utils.PluginHost != null;

        public PluginHostSvc()
        {
            // Null when stand-alone; it is only read on the plugin path of GetVxInfo.
            _hostSerenity = Utils.PluginHost?.GetService<IOCCHostSerenity>();
        }

        public Task RequestClose()
        {
            if (IsPlugin)
            {
                Utils.PluginHost.RequestClose();
            }
            else
            {
                // With no host to ask, closing means ending the whole WPF application.
                Application.Current.Shutdown();
            }

            return Task.CompletedTask;
        }

        public Task<VxInfo> GetVxInfo()
        {
            VxInfo vxInfo;
            if (IsPlugin)
            {
                var authToken = _hostSerenity.GetAuthToken();
                // The host's base URI gives the host and port; a URI without an explicit port
                // yields its scheme's default, such as 443 for https.
                var baseUri = new Uri(_hostSerenity.GetBaseURI());
                vxInfo = new VxInfo()
                {
                    Host = baseUri.Host,
                    Port = (ushort)baseUri.Port,
                    AuthToken = authToken
                };
            }
            else
            {
                // Stand-alone there is no host token, so the connection authenticates with a
                // username and password on port 443.
                vxInfo = new VxInfo()
                {
                    // The stand-alone address is a setting (App.config); the fixed one is its default.
                    Host = ConfigurationManager.AppSettings["VxHost"] ?? "192.168.1.57",
                    Port = 443,
                    Username = "admin",
                    Password = "YOUR_PASSWORD",
                };
            }

            return Task.FromResult(vxInfo);
        }
    }
}
