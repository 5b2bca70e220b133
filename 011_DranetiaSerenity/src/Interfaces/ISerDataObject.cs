/*
 * Stored data object with a client type, string data, id, owner and embedded resources.
 * GetClientDataObject returns it as an ISerClientDataObject.
 */
using Dranetia.Serenity.Resources;
using Dranetia.Serenity.Interfaces.Custom;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerDataObject : IModifiableResource
    {
        string ClientType { get; set; }

        string Data { get; set; }

        string Id { get; }

        string Owner { get; }

        ISerClientDataObject GetClientDataObject();

        SerDataObjectEmbeddedResources EmbeddedResources { get; set; }
    }
}
