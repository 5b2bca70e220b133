/*
 * Describes an editable analytic session linking a data encoding id and source URI with its
 * analytic config, device and data source.
 */
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Interfaces
{
    [Newtonsoft.Json.JsonConverter(typeof(SerAnalyticSessionConverter))]
    public interface ISerAnalyticSession : IModifiableResource
    {
        string DataEncodingId { get; set; }

        string Id { get; set; }
        
        System.Uri Source { get; set; }

        ISerAnalyticConfig SerAnalyticConfig { get; }

        ISerDevice EmbeddedDevice { get; }

        ISerDataSource EmbeddedDataSource { get; }

        ISerAnalyticConfig EmbeddedAnalyticConfig { get; }
    }
} 
