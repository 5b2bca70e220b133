/*
 * Request body that lists cluster hosts and database hosts for the Config.NewVxNodes resource;
 * either list left null is written as JSON null under Json.NET's default handling.
 */
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Utils;


namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A NewConfigVxNodes Resource built by the Edit link.
    /// </summary>
    class SerNewConfigVxNodes : SerResourceBase, ISerNewConfigVxNodes
    {
        public SerNewConfigVxNodes()
        {
            Type = "Config.NewVxNodes";
        }
        [JsonProperty(PropertyName = "hosts")]
        public IList<string> Hosts { get; set; }
        [JsonProperty(PropertyName = "database_hosts")]
        public IList<string> DatabaseHosts { get; set; }
    }
}
