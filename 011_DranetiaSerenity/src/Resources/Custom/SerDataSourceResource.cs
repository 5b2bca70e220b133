using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Ser = Dranetia.Serenity.Interfaces.Custom;

namespace Dranetia.Serenity.Resources.Custom
{
    /// <summary>
    /// This resource exposes properties needed to search data sources on PACS.
    /// </summary>
    public class SerDataSourceResource : SerResourceBase, Ser.ISerDataSourceResource
    {
        #region Private Variables
        /// <summary>
        /// Starts as null so an unset number is left out of the JSON.
        /// </summary>
        private int? _number = null;
        #endregion Private Variables

        #region Member Properties

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        [JsonProperty(PropertyName = "_type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the system id.
        /// </summary>
        /// <value>The system id.</value>
        [JsonProperty(PropertyName = "_system_id")]
        public string SystemId { get; set; }

        /// <summary>
        /// Gets or sets the resource id.
        /// </summary>
        /// <value>
        /// The resource id.
        /// </value>
        [JsonProperty(PropertyName = "id")]
        public string ResourceId { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the source number.
        /// </summary>
        /// <value>The source number.</value>
        [JsonProperty(PropertyName = "number", NullValueHandling = NullValueHandling.Ignore)]
        public int? Number { get => _number; set => Set(ref _number, value); }
        #endregion
    }

    /// <summary>
    /// This resource collection represents working with multiple Data Sources.
    /// </summary>
    public class SerDataSourceResources : SerCollectionBase<SerDataSourceResource>
    {
        /// <summary>
        /// Collection items are read from the "resources" JSON array.
        /// </summary>
        [JsonProperty(PropertyName = "resources")]
        public override List<SerDataSourceResource> Items { get; set; }
    }
}
