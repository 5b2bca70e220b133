using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Represents the Serenity Multiview singleton
    /// </summary>
    internal class SerMultiview : ISerMultiview
    {
        /// <summary>
        /// NOTE: This property is only for the object mapper to consume.
        /// </summary>
        [JsonProperty(PropertyName = "user_info")]
        public List<SerUserInfo> UserInfoInternal { get; protected set; }

        /// <summary>
        /// This is a lazy view over the mapped list, so it throws when the list is null, for
        /// example when the response had no user_info.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<ISerUserInfo> UserInfo { get { return UserInfoInternal.Cast<ISerUserInfo>(); } }
    }
}
