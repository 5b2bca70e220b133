/*
 * Stream rank from primary to tertiary, plus Unknown; it carries no JSON converter attribute.
 */
namespace Dranetia.Serenity.Interfaces
{
    public enum StreamOrdinal
    {
        Primary,
        Secondary,
        Tertiary,
        Unknown
    }
}
