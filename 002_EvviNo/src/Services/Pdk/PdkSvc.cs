/*
 * Wraps the plugin host. The constructor resolves four host services once, and most later calls
 * use null-conditional access, so a missing service turns its call into a no-op. GetVxInfo builds
 * connection details from the host's token and base URI, or from settings when those are absent.
 * ShowVideo clears overlays and switches the on-screen source, then publishes
 * DataSourceChangedEvent through Prism's aggregator. After three seconds it draws the decoded
 * bounding box, which is removed five seconds later.
 */
using CommonServiceLocator;
using EvviNo.Events;
using IxdeNor.Extensions;
using IxdeNor.Services.VxSdk.Types;
using IxdeNor.Types;
using EvviNo.Services.Pdk.Types;
using Newtonsoft.Json;
using Prism.Events;
using Dranetia.Phoenix.PluginHostInterfaces;
using Dranetia.Phoenix.PluginHostInterfaces.Drawing;
using System;
using System.Configuration;
using System.Threading.Tasks;
using System.Windows.Media;

namespace EvviNo.Services.Pdk
{
    /// <summary>
    /// Interface for interacting with the Phoenix host
    /// </summary>
    internal class PdkSvc : IPdkSvc
    {
        #region Fields

        private readonly IHost _host;
        private readonly IOCCHostSerenity _serenity;
        private readonly IOCCHostOverlay _overlay;
        private readonly IOCCHostPlaybackController _playbackController;
        private readonly IOCCHostOverlayDrawingService _drawingService;

        #endregion Fields

        #region Constructors

        public PdkSvc(IHost host)
        {
            _host = host;
            // Any of these may be null if the host lacks the service; the methods below guard each
            // use.
            _serenity = ServiceProviderUtil.GetService<IOCCHostSerenity>(_host);
            _overlay = ServiceProviderUtil.GetService<IOCCHostOverlay>(_host);
            _playbackController = ServiceProviderUtil.GetService<IOCCHostPlaybackController>(_host);
            _drawingService = ServiceProviderUtil.GetService<IOCCHostOverlayDrawingService>(_host);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Retrieve authentication token
        /// </summary>
        public Task<VxInfo> GetVxInfo()
        {
            VxInfo vxInfo = null;
            string authToken = _serenity?.GetAuthToken();
            string baseUri = _serenity?.GetBaseURI();

            if(authToken.IsValid() && baseUri.IsValid())
            {
                // When the base URI has no explicit port, Uri.Port gives the scheme default, such
                // as 443 for https, before the cast to ushort.
                var uri = new Uri(baseUri);

                vxInfo = new VxInfo
                {
                    Host = uri.Host,
                    Port = (ushort)uri.Port,
                    AuthToken = authToken,
                };
            }
            else
            {
                // This is the fallback login by user name and password, used whenever the host
                // gives no token or address (the FakeHost of a run on its own). The settings
                // EVVINO_VX_HOST, EVVINO_VX_USER and EVVINO_VX_PASSWORD (environment variables, else
                // appSettings keys) take the place of the fixed values.
                vxInfo = new VxInfo
                {
                    Host = Setting("EVVINO_VX_HOST") ?? "vxserver.example",
                    Port = 443,
                    Username = Setting("EVVINO_VX_USER") ?? "demo.user",
                    Password = Setting("EVVINO_VX_PASSWORD") ?? "<password>"
                };
            }

            // Nothing here is awaited, so the result is wrapped in an already completed task.
            return Task.FromResult(vxInfo);
        }

        /// <summary>
        /// Shutdown Management
        /// </summary>
        public async Task Shutdown()
        {
            _host.RequestClose();
            await Task.CompletedTask;
        }

        public async Task SetPositionInfo(PositionInfo positionInfo)
        {
            // A null positionInfo leaves the overlay anchor unchanged.
            if (positionInfo != null)
            {
                _overlay?.SetOverlayAnchor(positionInfo.AnchorType, 100, positionInfo.Width, positionInfo.Width);

                await Task.CompletedTask;
            }
        }

        public async Task ShowVideo(string dataSourceId, string boundingBox64, DateTime? utctime = null)
        {
            // Clears earlier drawings first, so a box from a previous call does not stay over the
            // newly selected source.
            _drawingService?.ClearOverlays();

            _playbackController?.SetOnScreenDataSource(dataSourceId, utctime);
            // Subscribers to DataSourceChangedEvent receive the new source id right after the host
            // switch, before the box is drawn.
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<DataSourceChangedEvent>().Publish(dataSourceId);

            // The bounding box is drawn only after this fixed 3000 ms pause, so ShowVideo's task
            // completes about eight seconds after the call, counting the five-second display.
            await Task.Delay(3000);

            await ShowBoundingBox(boundingBox64);
        }

        /// <summary>
        /// Draws the base64 encoded bounding box on the video for a few seconds
        /// </summary>
        private async Task ShowBoundingBox(string boundingBox64)
        {
            if (!boundingBox64.IsValid() || _drawingService == null)
            {
                return;
            }

            // The argument is base64 text that decodes to JSON, which is then deserialized into a
            // BoundingBox.
            var boundingBox = JsonConvert.DeserializeObject<BoundingBox>(boundingBox64.FromBase64());
            var overlay = new Rectangle(boundingBox.Left, boundingBox.Top, boundingBox.Bottom, boundingBox.Right);
            overlay.SetLineColor(Color.FromArgb(255, 216, 50, 55));

            _drawingService.Draw(overlay);

            // The box stays for 5000 ms and is then removed by its ID; a ShowVideo call during
            // that time clears it earlier through ClearOverlays.
            await Task.Delay(5000);

            _drawingService.RemoveOverlay(overlay.ID);
        }

        private static string Setting(string name)
        {
            // An environment variable takes precedence over the appSettings key of the same name.
            // When both are missing it returns null, and the caller's ?? supplies the value.
            return Environment.GetEnvironmentVariable(name) ?? ConfigurationManager.AppSettings[name];
        }

        #endregion Methods
    }
}
