/*
 * Describes a tree of permissions: each node has a name, a group flag, restrictions and optional
 * child nodes of the same type.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Serenity.Resources
{

    internal class SerPermissionSchema : ISerPermissionSchema
    {

        [JsonProperty(PropertyName = "group")]
        public bool IsGroup { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Private, yet Newtonsoft fills it through the attribute; callers reach it only through
        /// PermissionSchema.
        /// </summary>
        [JsonProperty(PropertyName = "permissions")]
        IList<SerPermissionSchema> Permissions { get; set; }

        /// <summary>
        /// Null when there are no children, otherwise a fresh list on each read.
        /// </summary>
        [JsonIgnore]
        public IList<ISerPermissionSchema> PermissionSchema => Permissions?.OfType<ISerPermissionSchema>().ToList();

        [JsonProperty(PropertyName = "restrictions")]
        public IList<string> Restrictions { get; set; }

    }
}
