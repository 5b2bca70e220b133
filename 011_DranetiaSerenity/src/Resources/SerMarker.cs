/*
 * Represents a marker placed on a drawing, with position, direction and a reference to the
 * resource it stands for. EmbedParams asks the server to embed that resource under the same
 * relation key that EmbeddedResource reads, and GetParentDrawing follows the drawing link when one
 * is present. Saving sends only position and direction.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    class SerMarker : ModifiableResource, ISerMarker
    {
        /// <summary>
        /// Built once for the type; LinkKeys.RESOURCE is a constant, so it is available during this
        /// static initialization.
        /// </summary>
        internal static readonly Dictionary<string, string> EmbedParams = new Dictionary<string, string>
        {
            { "embed", SerEmbedParamsHelper.Embed(SerEmbedParamsHelper.NewBuilder(), LinkKeys.RESOURCE).ToEmbedParameter() }
        };

        internal static class LinkKeys
        {
            internal const string DRAWING = "/dranetia/rel/drawing";
            internal const string RESOURCE = "/dranetia/rel/resource";
        }

        [JsonProperty("direction")]
        public float? Direction { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("layer_name")]
        public string LayerName { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("resource_ref")]
        public SerResourceRef ResourceRef { get; set; }

        [JsonProperty("x")]
        public float X { get; set; }

        [JsonProperty("y")]
        public float Y { get; set; }

        /// <summary>
        /// The Resource represented by this Marker.
        /// </summary>
        public ISerResourceBase EmbeddedResource
        {
            get
            {
                // Null unless the response carried an embedded entry under the resource relation.
                if (Embedded != null && Embedded.TryGetValue(LinkKeys.RESOURCE, out var resource))
                    return resource;

                return null;
            }
        }

        public async Task<ISerDrawing> GetParentDrawing()
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.DRAWING,
                async (link) => { return await Client.GetSerenityResourceAsync<SerDrawing>(link, null, ResponseType.JSON, true); })).ValueOrDefault;
        }

        protected override object GetEditResource()
        {
            // Anonymous body limited to X, Y and Direction, so Name, LayerName and ResourceRef are
            // not sent on save.
            return new { X, Y, Direction };
        }
    }
}
