using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;


using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.DataTypes;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Transport;
using Dranetia.Serenity.Exceptions;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Tag collection of a resource; what the user may add is decided by which add links the server
    /// included.
    /// </summary>
    class SerTags : SerCollectionBase<SerTag>, ISerTags
    {
        /// <summary>
        /// Default query restricting tags to those attached to data sources.
        /// </summary>
        internal static readonly Dictionary<string, string> DefaultParams = new Dictionary<string, string>
        {
            { "resource_type", "DataSource" },
        };

        /// <summary>
        /// Each key is both the permission marker and the relation whose URL receives the new tag.
        /// </summary>
        private static class LinkKeys
        {
            public const string ADD_PUBLIC_TAG = "/dranetia/rel/add_tag";
            public const string ADD_PRIVATE_TAG = "/dranetia/rel/add_private_tag";
            public const string ADD_FOLDER_TAG = "/dranetia/rel/add_folder_tag";
        }

        /// <summary>
        /// Items are read from the JSON "tags" array.
        /// </summary>
        [JsonProperty(PropertyName = "tags")]
        public override List<SerTag> Items { get; set; }

        /// <summary>
        /// Gets boolean which indicated that user has permission to add private tags.
        /// </summary>
        [JsonIgnore]
        public bool HasAddPrivateTagPermission => HasPermission(LinkKeys.ADD_PRIVATE_TAG);

        /// <summary>
        /// Gets boolean which indicated that user has permission to add public tags.
        /// </summary>
        [JsonIgnore]
        public bool HasAddPublicTagPermission => HasPermission(LinkKeys.ADD_PUBLIC_TAG);

        /// <summary>
        /// Gets boolean which indicated that user has permission to add folder tags.
        /// </summary>
        [JsonIgnore]
        public bool HasAddFolderTagPermission => HasPermission(LinkKeys.ADD_FOLDER_TAG);

        bool ISerTags.HasAddTagPermission => HasAddPublicTagPermission;

        List<ISerTag> ISerTags.Items
        {
            get => Items?.Cast<ISerTag>().ToList();
            set => Items = value?.Cast<SerTag>().ToList();
        }

        /// <summary>
        /// Method to add a public tag
        /// </summary>
        /// <param name="name">Name of the tag </param>
        /// <param name="linkedDataSources">List of Data Source to be linked to the tag</param>
        /// <returns>Async</returns>
        public async Task AddPublicTag(string name, IList<ISerDataSource> linkedDataSources)
        {
            await AddTag(name, linkedDataSources, LinkKeys.ADD_PUBLIC_TAG);
        }

        /// <summary>
        /// Method to add a private tag
        /// </summary>
        /// <param name="name"> Name of the tag</param>
        /// <param name="linkedDataSources">List of Data Source to be linked to the tag</param>
        /// <returns>Async</returns>
        public async Task AddPrivateTag(string name, IList<ISerDataSource> linkedDataSources)
        {
            await AddTag(name, linkedDataSources, LinkKeys.ADD_PRIVATE_TAG);
        }

        /// <summary>
        /// Method to add a folder tag
        /// </summary>
        /// <param name="name"> Name of the tag</param>
        /// <param name="linkedDataSources">List of Data Source to be linked to the tag</param>
        /// <returns>Async</returns>
        public async Task AddFolderTag(string name, IList<ISerDataSource> linkedDataSources)
        {
            await AddTag(name, linkedDataSources, LinkKeys.ADD_FOLDER_TAG);
        }

        /// <summary>
        /// A permission counts as granted only when the server sent the matching link; no links
        /// means no permissions.
        /// </summary>
        private bool HasPermission(string permission)
        {
            return Links != null && Links.ContainsKey(permission);
        }

        /// <summary>
        /// Method to create a subfolder with the provided name/parent
        /// </summary>
        /// <param name="name">The name of the folder</param>
        /// <param name="parentID">The parent's id for the sub-folder</param>
        public async Task AddFolderTag(string name, string parentID = null)
        {
            // Creates a folder with no linked data sources; a null parent id passes through
            // unchanged to the request.
            await AddTag(name, null, LinkKeys.ADD_FOLDER_TAG, parentID);
        }

        #region Private Methods

        /// <summary>
        /// Common method to add a tag 
        /// </summary>
        /// <param name="name">Name of the tag</param>
        /// <param name="linkedDataSources">Data source to be linked</param>
        /// <param name="addTagLink">the url for the tag type</param>
        /// <returns>Async</returns>
        /// <param name="parentId">The id of the parent folder</param>
        private async Task AddTag(string name, IList<ISerDataSource> linkedDataSources, string addTagLink, string parentId = null)
        {
            // The link is required; calling an add method without the matching permission throws
            // instead of posting.
            if (Links != null && Links.TryGetValue(addTagLink, out string linkUrl))
            {
                var newTag = new SerNewTag
                {
                    Name = name,
                    ResourceRefs = linkedDataSources?.Select(ds => new SerResourceRef(ds.ID, "DataSource")).ToList(),
                    ParentId = parentId
                };
                // Posted through the creation links of the client.
                var response = await Client.PostSerenityResourceAsync(linkUrl, newTag, useCreationLinks: true);
                if (!response.IsSuccessStatusCode)
                {
                    // Only a 403 has its body read for the server's error code, which is carried
                    // in the exception; other failures report just the status code.
                    if (response.StatusCode == HttpStatusCode.Forbidden)
                    {
                        // If the body is empty or does not deserialize to an error object, this
                        // throws or leaves error null before the intended exception is built.
                        var error = JsonConvert.DeserializeObject<SerError>(await response.Content.ReadAsStringAsync());
                        throw new SerenityException(response.StatusCode, error.Code);
                    }
                    throw new SerenityException(response.StatusCode);
                }
            }
            else
            {
                // A plain exception, not SerenityException, so callers catching only server errors
                // will not handle a missing link.
                throw new Exception($"Error: Add Tag Link: {addTagLink} was not found");
            }
        }
#endregion
    }
}
