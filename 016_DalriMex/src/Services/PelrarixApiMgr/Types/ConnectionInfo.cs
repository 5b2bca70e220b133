/*
 * Groups a connection's address, token and id with float timeout and delay settings, a WebSockets
 * flag and a protocol version, as plain properties without JSON attributes, defaults or checks.
 */
namespace DalriMex.Services.PelrarixApiMgr.Types
{
    public class ConnectionInfo
    {
        public string Url { get; set; }
        public string ConnectionToken { get; set; }
        public string ConnectionId { get; set; }

        public float KeepAliveTimeout { get; set; }
        public float DisconnectTimeout { get; set; }
        public float ConnectionTimeout { get; set; }
        public bool TryWebSockets { get; set; }
        public string ProtocolVersion { get; set; }
        public float TransportConnectTimeout { get; set; }
        public float LongPollDelay { get; set; }
    }
}
