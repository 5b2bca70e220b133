/*
 * Holds the JSON key name member_id as a constant.
 */
namespace Dranetia.Serenity.Resources.Custom
{
    public class SerSystemMemberEventProperties
    {
        public const string MEMBER_ID = "member_id";
    }
}
