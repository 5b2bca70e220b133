/*
 * Object the child browser process calls back into across a remoting boundary. LoadCamera turns a
 * camera name and a time into playback in the host. It checks the middleware client's channel,
 * config and server entry, connects the camera API once, finds the camera by name, maps it to a
 * data source and asks the host to launch it. The lease region keeps this remote object alive
 * while its sponsor keeps renewing.
 */
using System;
using System.Linq;
using NLog;
using Dranetia.Phoenix.PluginHostInterfaces;
using DalriMex.Extensions;
using DalriMex.Models;
using DalriMex.Services.Settings.Models;
using DalriMex.Services.PelrarixApiMgr;
using DalriMex.Services.PelrarixApiMgr.Models;
using DalriMex.Types.Remoting;

namespace PelrarixPlugin.Types.Remoting
{
    internal class ParentServices : MarshalByRefObject, IParentServices, System.Runtime.Remoting.Lifetime.ISponsor
    {

        private readonly IOCCHostGeneral _hostGeneral;

        protected IPelrarixApiMgrSvc PelrarixApiMgr => CommonServiceLocator.ServiceLocator.Current.GetInstance<IPelrarixApiMgrSvc>();


        public IChildServices ChildServices { get; set; }

        private bool IsPlugin => Utils.PluginHost != null;

        public ParentServices()
        {
            _hostGeneral = Utils.PluginHost?.GetService<IOCCHostGeneral>();
        }

        /// <summary>
        /// Set after the first ConnectForever completes, so later calls reuse the connection
        /// instead of connecting again.
        /// </summary>
        bool isConnected = false;
        public async void LoadCamera(string name, DateTime time)
        {
            if (Client.Instance.Channel == null)
            {
                return;
            }

            var config = Client.Instance.GetConfig();
            var vxServerModel = Client.Instance.GetPelrarixServer();

            // Without a server address and API key the camera API cannot be reached, so the
            // request is dropped silently.
            if (config == null || vxServerModel == null || string.IsNullOrEmpty(vxServerModel.Address) || string.IsNullOrEmpty(vxServerModel.ApiKey))
            {
                return;
            }

            if (!isConnected)
            {
                await PelrarixApiMgr.ConnectForever(vxServerModel);
                isConnected = true;
            }

            var cameraList = await PelrarixApiMgr.GetCameras();

            if (cameraList.Count == 0)
            {
                return;
            }

            // The match is exact and case-sensitive; with duplicate names the first camera listed
            // wins.
            var camera = cameraList.FirstOrDefault(cam => cam.Name == name);

            if (camera == null)
            {
                return;
            }

            var pelrarixCameraId = camera.Id;

            // Only cameras mapped to a data source can be shown; an unmapped camera or an empty id
            // ends the call.
            var map = config.CameraMaps.CameraMaps.FirstOrDefault(item => item.PelrarixCameraId == pelrarixCameraId);
            if (map == null || string.IsNullOrEmpty(map.VxDataSourceId))
            {
                return;
            }

            // Playback starts at the given moment converted to UTC, already playing, with a zero
            // loop duration.
            var launchDataSource = new LaunchDataSource()
            {
                DataSourceId = map.VxDataSourceId,
                IsPlaying = true,
                LoopDuration = new TimeSpan(0, 0, 0),
                StartTimeUtc = time.ToUniversalTime(),
            };

            // Null in stand-alone mode, where nothing is launched.
            _hostGeneral?.LaunchContent(launchDataSource);
        }

        #region Lease

		/// <summary>
		/// Called when the lease is about to expire; each call extends it by one minute.
		/// </summary>
		public TimeSpan Renewal(System.Runtime.Remoting.Lifetime.ILease lease)
		{
			return TimeSpan.FromMinutes(1);
		}

		public override object InitializeLifetimeService()
		{
			// Registering this object as its own sponsor, with two minutes to answer, keeps the
			// lease renewed for as long as the object can respond.
			var lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
			lease.SponsorshipTimeout = TimeSpan.FromMinutes(2);
			lease.Register(this);
			return lease;
		}

		#endregion
	}
}
