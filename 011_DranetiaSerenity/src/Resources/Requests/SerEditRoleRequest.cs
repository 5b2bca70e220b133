/*
 * Carries a role name. The constructor fills the field directly, while later assignments go
 * through the base class Set.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditRoleRequest : SerResourceBase
    {
        private string _name;

        public SerEditRoleRequest(string name)
        {
            _name = name;
        }

        [JsonProperty(PropertyName = "name")]
        public string Name
        {
            get => _name;
            set => Set(ref _name, value, nameof(Name));
        }
    }
}
