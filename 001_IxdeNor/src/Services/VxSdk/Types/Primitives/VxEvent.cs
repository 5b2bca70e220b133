using CPPCli;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace IxdeNor.Services.VxSdk.Types.Primitives
{
    /// <summary>
    /// An SDK event; its acknowledgement goes back through the service that found it.
    /// </summary>
    internal class VxEvent : IVxEvent
    {
        private readonly VxSdkSvc _vxSdk;
        private readonly Event _evt;

        public VxEvent(VxSdkSvc vxSdk, Event evt)
        {
            _vxSdk = vxSdk;
            _evt = evt;
        }

        public string Id => _evt.Id;
        public bool AckRequired => _evt.AckState == Event.AckStates.AckNeeded || _evt.AckState == Event.AckStates.Silenced;
        public DateTime DateTime => _evt.Time;
        public int Severity => _evt.Severity;
        public int RealSeverity => Const.MaxSeverity + 1 - _evt.Severity;
        public string EventType => _evt.SituationType;
        public string DataSourceId => Property(Const.DataSourceIdKey);
        public string BoundingBox64 => Property(Const.BoundingBoxKey);

        public async Task<bool> Ack()
        {
            return await _vxSdk.Run(() => _evt.SetAckState(Event.AckStates.Acked)) == Results.Value.Ok;
        }

        private string Property(string key)
        {
            return _evt.Properties?.FirstOrDefault(kv => kv.Key == key).Value?.Trim('"');
        }
    }
}
