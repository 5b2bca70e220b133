/*
 * Names three quality tiers with explicit numbers, where High has the lowest number and Low the
 * highest.
 */
namespace Dranetia.Phoenix.Services.Video
{
    public enum Quality
    {
        Low = 90,
        Medium = 50,
        High = 25
    }
}
