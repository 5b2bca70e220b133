/*
 * Request body for bookmark auto-unlock. It carries only the day count, sent under the auto_unlock
 * key.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditBookmarksAutoUnlockRequest : SerResourceBase
    {
        public SerEditBookmarksAutoUnlockRequest(int autoUnlockDays)
        {
            AutoUnlockDays = autoUnlockDays;
        }

        [JsonProperty(PropertyName = "auto_unlock")]
        public int AutoUnlockDays { get; private set; }
    }
}
