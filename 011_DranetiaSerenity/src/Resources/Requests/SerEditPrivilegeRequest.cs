/*
 * Holds the restricted flags and the priority for a privilege edit, with each property backed by a
 * private field.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditPrivilegeRequest : SerResourceBase
    {
        private bool _restricted;
        private bool _excludedRestricted;
        private int _priority;

        /// <summary>
        /// Writes the backing fields directly, so construction does not go through the base class
        /// Set; only later property assignments do.
        /// </summary>
        public SerEditPrivilegeRequest(bool restricted, bool excludedRestricted, int priority)
        {
            _restricted = restricted;
            _excludedRestricted = excludedRestricted;
            _priority = priority;
        }

        [JsonProperty(PropertyName = "restricted")]
        public bool Restricted
        {
            get => _restricted;
            set => Set(ref _restricted, value, nameof(Restricted));
        }

        /// <summary>
        /// Serialized as "exclude_restricted" but backed by _excludedRestricted; both hold the same
        /// value.
        /// </summary>
        [JsonProperty(PropertyName = "exclude_restricted")]
        public bool ExcludeRestricted
        {
            get => _excludedRestricted;
            set => Set(ref _excludedRestricted, value, nameof(ExcludeRestricted));
        }

        [JsonProperty(PropertyName = "priority")]
        public int Priority
        {
            get => _priority;
            set => Set(ref _priority, value, nameof(Priority));
        }
    }
}
