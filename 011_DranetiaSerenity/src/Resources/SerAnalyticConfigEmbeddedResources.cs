/*
 * Deserialization target that maps the embedded analytic behaviors relation key onto a
 * SerAnalyticBehaviors collection.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    class SerAnalyticConfigEmbeddedResources
    {
        [JsonProperty(PropertyName = "/dranetia/rel/analytic_behaviors")]
        public SerAnalyticBehaviors AnalyticBehaviors { get; set; }

    }
}
