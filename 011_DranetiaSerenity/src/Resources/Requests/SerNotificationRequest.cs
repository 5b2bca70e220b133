using System.Collections.Generic;
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    /// <summary>
    /// Describes a notification request. The constructor starts it with an empty situation type
    /// list, user notification on, and the fixed type tag.
    /// </summary>
    internal class SerNotificationRequest : SerResourceBase
    {
        /// <summary>
        /// Shared by all instances and copied into the inherited type property by the constructor.
        /// </summary>
        static readonly string _type = "NotificationRequest";

        public SerNotificationRequest()
        {
            SituationTypes = new List<string>();
            UserNotification = true;
            Type = _type;
        }

        [JsonProperty(PropertyName = "user_notification")]
        public bool UserNotification { get; set; }

        [JsonProperty(PropertyName = "situation_types")]
        public List<string> SituationTypes { get; set; }
    }
}
