/*
 * Represents one bookmark read from JSON and follows its links to load the related clips, data
 * source and user on demand. Each loader passes a link key and a callback to
 * ActOnOptionalLinkAsync, and the callback fetches the resource through the shared Client. Any
 * exception from a fetch is logged at debug level and becomes a null result, so a failed load does
 * not throw to the caller. Edits send only the name and description. When the Client changes, the
 * change is passed on to the nested lock.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using Dranetia.Serenity.Interfaces.Transport;

namespace Dranetia.Serenity.Resources
{
    internal class SerBookmark : ModifiableResource, ISerBookmark
    {
        /// <summary>
        /// Link relation keys looked up by GetClipsAsync, GetDataSourceAsync and GetUserAsync.
        /// </summary>
        internal static class LinkKeys
        {
            internal const string CLIPS = "/dranetia/rel/clips";
            internal const string DATASOURCE = "/dranetia/rel/data_source";
            internal const string USER = "/dranetia/rel/user";
        }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; private set; }

        [JsonProperty(PropertyName = "time")]
        public string Time { get; set; }

        /// <summary>
        /// Filled from the "lock" JSON property and kept private so ClientChanged can set its
        /// Client, while callers see it only through the read-only Lock interface.
        /// </summary>
        [JsonProperty(PropertyName = "lock")]
        private SerBookmarkLock _lock { get; set; }

        [JsonProperty(PropertyName = "data_source_id")]
        public string DataSourceID { get; private set; }

        [JsonProperty(PropertyName = "group_id")]
        public string GroupID { get; private set; }

        [JsonProperty(PropertyName = "owner")]
        public string OwnerUpn { get; private set; }

        /// <summary>
        /// Null when the JSON had no lock.
        /// </summary>
        public ISerBookmarkLock Lock { get { return _lock; } }

        public async System.Threading.Tasks.Task<System.Collections.Generic.IList<ISerClip>> GetClipsAsync()
        {
            // The callback catches every exception and returns null, and ValueOr supplies a fresh
            // empty list as the fallback value.
            return (await ActOnOptionalLinkAsync<List<ISerClip>>(LinkKeys.CLIPS,
                async link =>
                {
                    List<ISerClip> clips = null;
                    try
                    {
                        SerClips serClips = await Client.GetSerenityResourceAsync<SerClips>(link);

                        // Turns the concrete clip collection into a list typed by the ISerClip
                        // interface.
                        clips = serClips.ToListOfInterfaces<ISerClip>();
                    }
                    catch(Exception ex)
                    {
                        Log.DebugException("Failed to get Clips.", ex);
                    }
                    return clips;
                })).ValueOr(new List<ISerClip>());
        }

        public async System.Threading.Tasks.Task<Interfaces.ISerDataSource> GetDataSourceAsync()
        {
            // Unlike GetClipsAsync there is no empty fallback: ValueOrDefault is used, so callers
            // must handle a null data source.
            return (await ActOnOptionalLinkAsync<SerDataSource>(LinkKeys.DATASOURCE,
                   async link =>
                   {
                       SerDataSource dataSource = null;
                       try
                       {
                           dataSource = await Client.GetSerenityResourceAsync<SerDataSource>(link);
                       }
                       catch (SerenityException serEx)
                       {
                           Log.DebugException($"Failed to get DataSource from link {link}: {serEx.Code}", serEx);
                       }
                       catch (Exception ex)
                       {
                           Log.DebugException("Failed to get DataSource from link " + link + ".", ex);
                       }
                       return dataSource;
                   })).ValueOrDefault;
        }

        public async System.Threading.Tasks.Task<Interfaces.ISerUser> GetUserAsync()
        {
            // Same pattern as GetDataSourceAsync, so a failed or absent user load can come back as
            // null.
            return (await ActOnOptionalLinkAsync<SerUser>(LinkKeys.USER,
                   async link =>
                   {
                       SerUser user = null;
                       try
                       {
                           user = await Client.GetSerenityResourceAsync<SerUser>(link);
                       }
                       catch (SerenityException serEx)
                       {
                           Log.DebugException("Failed to get User from link " + link + ".", serEx);
                       }
                       catch (Exception ex)
                       {
                           Log.DebugException("Failed to get User from link " + link + ".", ex);
                       }
                       return user;
                   })).ValueOrDefault;
        }

        /// <summary>
        /// Only name and description form the edit payload, so other fields such as Time or the
        /// lock are not sent.
        /// </summary>
        protected override object GetEditResource()
        {
            return new { name = Name, description = Description };
        }

        protected override void ClientChanged()
        {
            base.ClientChanged();

            // The bookmark may have no lock; when one exists it gets the same Client as the
            // bookmark, so calls made through the lock use that Client.
            if (_lock != null)
            {
                _lock.Client = Client;
            }
        }

        public override string ToString()
        {
            return "[SerBookmark " + Time + ": \"" + Name + "\" \"" + Description + "\"]";
        }

    }
}
