/*
 * Pixel search states with no EnumMember strings, handled by AdvStringEnumConverter constructed
 * with Unknown.
 */
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;

namespace Dranetia.Serenity.Enums
{
    [JsonConverter(typeof(AdvStringEnumConverter), PixelSearchStatus.Unknown)]
    public enum PixelSearchStatus
    {
        InProgress,
        Complete,
        Unknown
    }
}
