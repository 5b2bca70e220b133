using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    /// <inheritdoc cref="ISerConfigVxNode"/>
    internal class SerConfigVxNode
        : Custom.ModifiableResource, ISerConfigVxNode
    {
        /// <summary>
        /// Standard constructor.
        /// </summary>
        public SerConfigVxNode()
        {
        }


        /// <inheritdoc cref="ISerConfigVxNode.Host" />
        [JsonProperty(PropertyName = "host")]
        public string Host { get; set; }

        /// <inheritdoc cref="ISerConfigVxNode.Status" />
        [JsonProperty(PropertyName = "status")]
        public VxConfigStatus Status { get; set; }

        /// <inheritdoc cref="ISerConfigVxNode.NodeType" />
        [JsonProperty(PropertyName = "type")]
        public string NodeType { get; set; }
    }
}
