/*
 * Gives a display string for an object, separate from ToString.
 */
namespace Dranetia.Phoenix.Common.Interfaces
{
    public interface IUserFriendlyString
    {
        string ToUserFriendlyString();
    }
}
