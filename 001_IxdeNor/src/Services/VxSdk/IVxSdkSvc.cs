using IxdeNor.Services.VxSdk.Types;
using IxdeNor.Services.VxSdk.Types.Primitives;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxdeNor.Services.VxSdk
{
    /// <summary>
    /// One session with the video server through its SDK; log in first, every other call answers
    /// empty while logged out.
    /// </summary>
    public interface IVxSdkSvc
    {
        event EventHandler<IVxEvent> InternalEvent;
        event EventHandler<IVxEvent> PelnoNixVxEvent;

        VxInfo VxInfo { get; }
        bool IsLoggedIn { get; }

        Task Login(VxInfo info);
        Task Logout();

        Task<IVxEvent> UpdateEvent(IVxEvent vxEvent);
        Task<VxSnapshots> GetSnapshots(string dataSourceId, DateTime start, DateTime? end = null);
        Task InjectEvent(VxNewEvent newEvent);
        Task<IEnumerable<IVxEvent>> GetActivePelnoNixEvents();

        Task<VxUser> GetUser();
        Task<List<VxCamera>> GetCameras();
        Task<VxCamera> GetCamera(string id);

        Task SaveData<T>(string id, T data);
        Task<T> GetData<T>(string id);

        Task<string> GetVersion();
        Task<string> GetModel();
        Task<IEnumerable<VxDevice>> GetVxHardware();
        Task<VxDataSource> GetDataSource(string dataSourceId);

        Task SubscribeToPelnoNixVxEvents();
        Task UnsubscribeFromPelnoNixVxEvents();
    }
}
