/*
 * Kind of launch destination used by ISerDestination, written to JSON by member name.
 */
namespace Dranetia.Serenity.Interfaces.Custom
{
    public enum DestinationTypeEnum
    {
        Workstation,

        MonitorWall
    }
}
