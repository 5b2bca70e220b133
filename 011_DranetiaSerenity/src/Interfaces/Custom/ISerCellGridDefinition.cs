/*
 * Named grid layout made of cell definitions, from which NewTab builds tabs; IsAccessable is left
 * out of JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Dranetia.Serenity.Interfaces.Custom
{
    public interface ISerCellGridDefinition
    {
        [JsonIgnore]
        bool IsAccessable { get; set; }
        
        string Name { get; set; }
        string ID { get; set; }

        IList<ISerCellDefinition> Cells { get; set; }
    }
}
