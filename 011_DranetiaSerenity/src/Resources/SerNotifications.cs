/*
 * Holds the notifications read from the "notifications" key and can ask the server to create a new
 * one through the add-notification link.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    class SerNotifications : SerCollectionBase<SerNotification>, ISerNotifications
    {
        private static class LinkKeys
        {
            public const string ADD_NOTIFICATION = "/dranetia/rel/add_notification";
        }

        [JsonProperty(PropertyName = "notifications")]
        public override List<SerNotification> Items { get; set; }
        
        /// <summary>
        /// Builds a new interface-typed list on each access, so changes to the returned list do not
        /// touch Items.
        /// </summary>
        IList<ISerNotification> ISerNotifications.Items => Items.Cast<ISerNotification>().ToList();


        public async Task<ISerNotification> CreateNotification()
        {
            // Posts a notification with empty user and role lists; if the post throws, the error
            // is logged at debug level and null is returned instead of propagating.
            return (await ActOnOptionalLinkAsync(LinkKeys.ADD_NOTIFICATION, async link =>
            {
                ISerNotification newNotification = null;
                try
                {
                    var emptyData = new SerNewNotification
                    {
                        UserIds = new List<string>(),
                        RoleIds = new List<string>()
                    };
                    // The server's reply is deserialized as a SerNotification and handed back as
                    // the new notification.
                    newNotification =
                        await Client.PostAndGetSerenityResourceAsync<SerNewNotification, SerNotification>(link,
                            emptyData, true, true, true);
                }
                catch (System.Exception e)
                {
                    Log.DebugException("Failed to create a new empty notification.", e);
                }
                return newNotification;
            })).ValueOrDefault;
        }
    }
}
