/*
 * Holds a list of drawings read from a JSON "drawings" array and offers an interface-typed view of
 * them. It adds new drawings by posting to a link the collection advertises and then fetching the
 * drawing that was created.
 */
namespace Dranetia.Serenity.Resources
{
    using Dranetia.Serenity.Filter;
    using Dranetia.Serenity.Interfaces;
    using Dranetia.Serenity.Interfaces.Transport;
    using Dranetia.Serenity.Utils;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Functional.Option;

    using Newtonsoft.Json;

    using Phoenix.Common.Logging;

    internal class SerDrawings : SerCollectionBase<SerDrawing>, ISerDrawings
    {
        private static class LinkKeys
        {
            public const string ADD_DRAWING = "/dranetia/rel/add_drawing";
        }

        public static class QueryKeys
        {
            public const string MARKER_RESOURCE_ID = "marker_resource_id";
        }

        public SerDrawings()
        {
            Items = new List<SerDrawing>();
        }

        /// <summary>
        /// Copies into new list and dictionary containers, so adding or removing items or links on
        /// the copy leaves the source unchanged.
        /// </summary>
        public SerDrawings(SerDrawings other)
        {
            Client = other.Client;
            Items = other.Items.ToList();
            CollectionHeader = other.CollectionHeader;
            Links = new Dictionary<String, String>(other.Links);
        }

        [JsonProperty(PropertyName = "drawings")]
        public override List<SerDrawing> Items { get; set; }

        /// <summary>
        /// Builds a fresh list on each read; a null Items gives an empty list.
        /// </summary>
        public List<ISerDrawing> DrawingItems => (Items ?? new List<SerDrawing>()).Cast<ISerDrawing>().ToList();

        /// <summary>
        /// Built once for the type, this matches drawings whose image_type is DWG, PNG or JPEG, or
        /// whose provider is esri.
        /// </summary>
        public static Dictionary<String, String> ValidDrawingParams { get; }
            = new AdvancedQuery("image_type", ExpressionOp.Equal, "image/x-dwg")
            .Or("image_type", ExpressionOp.Equal, "image/png")
            .Or("image_type", ExpressionOp.Equal, "image/jpeg")
            .Or("provider", ExpressionOp.Equal, "esri").ToParamsDictionary();

        public async Task<ISerDrawing> AddDrawing(ISerNewDrawing newDrawing)
        {
            return ((await ActOnRequiredLinkAsync<SerDrawing>(LinkKeys.ADD_DRAWING, async (link) =>
            {
                var response = await Client.PostSerenityResourceAsync(link, newDrawing);
                // A failed or missing response is logged, and the callback returns null.
                if(response == null || !response.IsSuccessStatusCode)
                {
                    Log.Debug($"ERROR! AddDrawing Failed {response?.StatusCode}");
                    return null;
                }

                // The new drawing's address comes from the Location header and is fetched with a
                // second request.
                var drawinglink = response.Headers.Location.ToString();

                return await Client.GetSerenityResourceAsync<SerDrawing>(drawinglink);
            }))).ValueOrDefault;
        }
    }
}
