/*
 * Cloneable filter text for the Add New Tab list, stored under the JSON key filter_text.
 */
using Newtonsoft.Json;
using System;

namespace Dranetia.Serenity.Interfaces.Custom
{
    public interface ISerAddNewTabListFilter : ICloneable
    {
        [JsonProperty(PropertyName="filter_text")]
        string FilterText { get; set; }
    }
}
