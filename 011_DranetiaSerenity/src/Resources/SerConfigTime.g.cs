namespace Dranetia.Serenity.Resources
{
    using System;
    using Dranetia.Phoenix.Common;
    using Dranetia.Phoenix.Common.Model;
    using Dranetia.Serenity.Interfaces;
    using Dranetia.Serenity.Utils;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using Serenity.Resources.Custom;
    using Serenity.Resources.Requests;

    public class SerConfigTime : ModifiableResource, ISerConfigTime, IModifiableResource
    {
        private const string TYPE = "Config.Time";

        public SerConfigTime()
        {
            Type = TYPE;
        }

		[JsonProperty("external_time_servers")] public List<string> ExternalTimeServers { get; set; }
		[JsonProperty("time_server_source")] public Serenity.Enums.TimeServerSource ServerSource { get; set; }
		[JsonProperty("time_zone")] public string TimeZone { get; set; }
		[JsonProperty("time")] public DateTime Time { get; set; }

		protected override object GetEditResource()
        {
            var SerEditResource = new SerEditConfigTimeRequest
            {
                ServerSource = ServerSource,
                TimeZone = TimeZone,
                Time = null,
                ExternalTimeServers = null
            };
            switch (ServerSource)
            {
                case Enums.TimeServerSource.Manual:
                    SerEditResource.ExternalTimeServers = ExternalTimeServers;
                    break;
                case Enums.TimeServerSource.None:
                    SerEditResource.Time = Time;
                    break;
            }

            return SerEditResource;
        }
    }
}
