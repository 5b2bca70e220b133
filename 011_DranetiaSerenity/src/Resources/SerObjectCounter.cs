/*
 * Resource holding a counter's start point, end point and optional intersection area under
 * snake_case JSON names, plus the converter that instantiates it for the interface.
 */
using System;
using Dranetia.Serenity.Interfaces;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Model;
using Newtonsoft.Json.Converters;

namespace Dranetia.Serenity.Resources
{
    public class SerObjectCounter : SerResourceBase, ISerObjectCounter
    {
        [JsonProperty(PropertyName ="end_point")]
        public SerPoint EndPoint { get; set; }

        [JsonProperty(PropertyName = "intersection_area")]
        public IntersectionArea? IntersectionArea { get; set; }

        [JsonProperty(PropertyName = "start_point")]
        public SerPoint StartPoint { get; set; }

        public SerObjectCounter() : base()
        {
            // Type is set at construction so every new counter carries the "ObjectCounter" type
            // value.
            this.Type = "ObjectCounter";
        }
    }

    class SerObjectCounterConverter : CustomCreationConverter<ISerObjectCounter>
    {
        public override ISerObjectCounter Create(Type objectType)
        {
            // Json.NET fills in the returned instance's properties after creation.
            return new SerObjectCounter();
        }
    }
}
