/*
 * Loads a paged collection of data objects from the Serenity service and can post a new data
 * object through a link that the collection carries. The static loader follows next links page by
 * page and merges every later page into the first one. When the first page comes back empty it can
 * create a data object and then reload once with creation turned off. After deserialization the
 * collection records whether the public-data add link is present. Errors while adding are logged
 * and give a false result, except an entity-too-large response, which is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.DataTypes.Exceptions;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    public class SerDataObjects : SerCollectionBase<SerDataObject>, ISerDataObjects
    {
        private const string EMBEDDED_USERS = "{\"/dranetia/rel/user\":{}}";
        internal static class LinkKeys
        {
            public const string ADD_PUBLIC_DATA = "/dranetia/rel/add_public_data";
            public const string ADD_PRIVATE_DATA = "/dranetia/rel/add_private_data";
        }

        [JsonProperty(PropertyName = "data_objects")]
        public override List<SerDataObject> Items { get; set; }

        [JsonIgnore]
        public bool HasManageViewsPermission { get; private set; }

        public async Task<bool> AddDataObjectAsync(SerNewDataObjectRequest request)
        {
            // The link is picked by request.Global; if the collection lacks that link, no request
            // is sent and the method returns false.
            string link = null;
            if (request.Global)
            {
                Links.TryGetValue(LinkKeys.ADD_PUBLIC_DATA, out link);
            }
            else
            {
                Links.TryGetValue(LinkKeys.ADD_PRIVATE_DATA, out link);
            }

            if (link == null)
            {
                Log.DebugFormat1("{0} link not found on DataObjects", request.Global ? LinkKeys.ADD_PUBLIC_DATA : LinkKeys.ADD_PRIVATE_DATA);
                return false;
            }

            bool result = false;
            try
            {
                var resp = await this.Client.PostSerenityResourceAsync(link, request);
                // Only 200 or 201 counts as success; any other status is logged and leaves the
                // result false.
                if (resp != null && (resp.StatusCode == HttpStatusCode.OK || resp.StatusCode == HttpStatusCode.Created))
                {
                    result = true;
                }
                else
                {
                    Log.Debug("ERROR! AddDataObject Failed: " + resp.ReasonPhrase);
                }
            }
            catch (SerenityException se)
            {
                Log.DebugException("Serenity Exception was thrown while trying to Add Data Object", se);
                // Other Serenity errors are swallowed here, so the caller just sees false.
                if (se.HttpCode == HttpStatusCode.RequestEntityTooLarge)
                {
                    throw new EntityTooLargeException(ex: se);
                }
            }
            catch (Exception ex)
            {
                Log.DebugException("AddDataObject Failed.", ex);
            }

            return result;
        }

        public static async Task<SerDataObjects> GetSerDataObjectsAsync(ISerenityClient client, string link, string clientType, bool create, Func<PageData<SerDataObject>, bool> pageCallback = null)
        {
            var dataObjectsLink = link;

            SerDataObjects dataObjects = null;
            Dictionary<string, string> queryParams = null;

            // Without a client type, queryParams stays null and pages are requested with no query
            // at all.
            if (clientType.HasValue())
            {
                queryParams = new Dictionary<string, string>
                {
                    { "client_type", clientType},
                    //Embed user resources
                    { "embed", EMBEDDED_USERS }
                };
            }

            do
            {
                var dataObjectsPage = await client.GetSerenityResourceAsync<SerDataObjects>(dataObjectsLink, queryParams);
                // Creation runs only when create is true and the page came back empty. A null page
                // skips this because the null-conditional comparison is false. A clientType that
                // is not a GUID makes new Guid throw, which is caught below, and the empty page is
                // then kept.
                if (dataObjectsPage?.Items.Count == 0 && create)
                {
                    try
                    {
                        var data = JsonConvert.SerializeObject(new SerClientDataObject(null, new Guid(clientType)));
                        var request = new SerNewDataObjectRequest(clientType, data);

                        // The add result is ignored; the reload passes create as false, so an
                        // empty reload cannot trigger a second create.
                        await dataObjectsPage.AddDataObjectAsync(request);

                        return await GetSerDataObjectsAsync(client, dataObjectsLink, clientType, false, pageCallback);
                    }
                    catch (Exception ex)
                    {
                        Log.DebugException("Unable to retrieve all DataObjects with the specified client_type.", ex);
                        // Continue execution
                    }
                }

                // The first page becomes the returned object, so its header and links are the ones
                // kept, and later pages only contribute their items.
                if (dataObjects == null)
                {
                    dataObjects = dataObjectsPage;
                }
                else
                {
                    dataObjects.Items.AddRange(dataObjectsPage.Items);
                }

                // A next link equal to the current link is treated as the end, which stops a page
                // that points to itself from looping forever.
                dataObjectsLink = dataObjectsPage.CollectionHeader != null && dataObjectsPage.CollectionHeader.NextLink != dataObjectsLink
                    ? dataObjectsPage.CollectionHeader.NextLink
                    : null;

                // Later pages drop client_type and send only the embed parameter, reusing the same
                // dictionary.
                if (dataObjectsLink != null && queryParams != null)
                {
                    queryParams.Clear();
                    // Embed user resources
                    queryParams.Add("embed", EMBEDDED_USERS);
                }

                if (pageCallback != null)
                {
                    var pageData = new PageData<SerDataObject>(
                        dataObjectsPage.Items.AsEnumerable<SerDataObject>(),
                        dataObjectsPage.Items.Count,
                        dataObjectsPage.CollectionHeader?.TotalItems,
                        dataObjectsLink);

                    // A false return stops paging early; the returned collection then holds only
                    // the pages fetched so far.
                    if (!pageCallback(pageData))
                    {
                        break;
                    }
                }

            } while (!string.IsNullOrWhiteSpace(dataObjectsLink));

            return dataObjects;
        }

        protected override void OnDeserialized()
        {
            base.OnDeserialized();
            // Set only after deserialization, from whether the public-data add link exists on this
            // collection.
            HasManageViewsPermission = GetLink(LinkKeys.ADD_PUBLIC_DATA).HasValue;
        }
    }
}
