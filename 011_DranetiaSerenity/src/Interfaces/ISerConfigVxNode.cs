/*
 * One cluster node with a host, a status and a type string. Newtonsoft.Json builds instances
 * through SerConfigVxNodeConverter because an interface cannot be constructed directly.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Interfaces
{
    [JsonConverter(typeof(SerConfigVxNodeConverter))]
    public interface ISerConfigVxNode : IModifiableResource
    {
        string Host { get; set; }

        VxConfigStatus Status { get; set; }

        string NodeType { get; set; }
    }
}
