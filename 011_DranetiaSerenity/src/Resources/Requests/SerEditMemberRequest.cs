/*
 * Builds a member edit body by copying connection details and credentials from a SerMember. The
 * RTSP capability is turned into the string form that the body uses.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditMemberRequest
    {
        [JsonProperty(PropertyName = "username")]
        public string UserName { get; private set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; private set; }

        [JsonProperty(PropertyName = "host")]
        public string Host { get; private set; }

        [JsonProperty(PropertyName = "bandwidth")]
        public int Bandwidth { get; private set; }

        [JsonProperty(PropertyName = "port")]
        public int Port { get; private set; }

        [JsonProperty(PropertyName = "rtsp_capability")]
        public string RtspCapability { get; private set; }

        public SerEditMemberRequest(SerMember Member)
        {
            Bandwidth = Member.Bandwidth;
            Host = Member.Host;
            Port = Member.Port;
            UserName = Member.UserName;
            Password = Member.Password;
            // The conversion is done by the converter method on a newly created SerNewMember; the
            // result is whatever string it returns for the member's capability.
            RtspCapability = new SerNewMember()?.RtspCapabilityToStringConverter(Member.RtspCapability);
        }
    }
}
