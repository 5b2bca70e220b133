/*
 * PTZ control protocol setting of a data source, typed as DataSource.Config.Ptz.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;
using System;

namespace Dranetia.Serenity.Resources
{
    class SerConfigPtz: ModifiableResource, ISerConfigPtz
    {
        public SerConfigPtz()
        {
            Type = "DataSource.Config.Ptz";
        }

        [JsonProperty(PropertyName = "protocol")]
        public PtzControlProtocol? Protocol { get; set; }

        protected override object GetEditResource()
        {
            // The edit object carries only Protocol, so Type and any links held by the resource
            // stay out of it.
            return new
            {
                Protocol = Protocol
            };
        }
    }
}
