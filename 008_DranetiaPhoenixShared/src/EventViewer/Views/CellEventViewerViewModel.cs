using System.Collections.Generic;
using System.Threading.Tasks;
using Dranetia.Phoenix.Shared.EventViewer.Data;
using Dranetia.Phoenix.Shared.EventViewer.Models;
using Dranetia.Phoenix.Common.Windows;
using Dranetia.Phoenix.Interfaces.Log;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Phoenix.Shared.EventViewer.Views
{
    public class CellEventViewerViewModel : EventViewerViewModel
    {
        private string _deviceId;
        private string _deviceName;

        public CellEventViewerViewModel(IEventViewerDataAdapter dataAdapter, ICommonGlobalWindowManager globalWindowManager, ILogger logger)
        : base(dataAdapter, globalWindowManager, logger)
        {
        }

        public string DeviceId
        {
            get => _deviceId;
            private set => Set(ref _deviceId, value);
        }

        public string DeviceName
        {
            get => _deviceName;
            private set => Set(ref _deviceName, value);
        }

        /// <summary>
        /// Must run before the view is used, because it narrows the shared event viewer state to
        /// this one device before loading the system.
        /// </summary>
        public Task Initialize(ISerSystem serSystem, string deviceId, string deviceName)
        {
            DeviceId = deviceId;
            DeviceName = deviceName;

            // We must set DeviceIds in EventViewerState statically here, which gets it from the GraphQl query
            // in load system.  Setting it here in the EventViewerViewModel constructor doesn't except it
            // because it gets overridden by the LoadSystem call
            EventViewerState.DeviceIds = new List<string>() {DeviceId};

            // The two null arguments are passed on to LoadSystem unchanged.
            return LoadSystem(new ConnectedSystemModel { Id = serSystem.ID, Name = serSystem.Name }, null, null);
        }

        public override void Cleanup()
        {
            base.Cleanup();
            DeviceId = null;
            DeviceName = null;
            // Clearing the shared filter stops a later event viewer from inheriting this
            // single-device restriction.
            EventViewerState.DeviceIds = null;
        }
    }
}
