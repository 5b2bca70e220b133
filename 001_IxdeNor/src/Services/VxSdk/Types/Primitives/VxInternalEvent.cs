using CPPCli;
using System;
using System.Threading.Tasks;

namespace IxdeNor.Services.VxSdk.Types.Primitives
{
    /// <summary>
    /// A message of the SDK itself (such as a lost connection); it has no camera and needs no
    /// acknowledgement.
    /// </summary>
    internal class VxInternalEvent : IVxEvent
    {
        private readonly InternalEvent _evt;

        public VxInternalEvent(InternalEvent evt)
        {
            _evt = evt;
            DateTime = DateTime.UtcNow;
        }

        public string Id => null;
        public bool AckRequired => false;
        public DateTime DateTime { get; }
        public int Severity => Const.MaxSeverity;
        public int RealSeverity => 1;
        public string EventType => _evt.Type.ToString();
        public string DataSourceId => null;
        public string BoundingBox64 => null;

        public Task<bool> Ack() => Task.FromResult(false);
    }
}
