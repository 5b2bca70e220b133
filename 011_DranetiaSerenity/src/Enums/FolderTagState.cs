/*
 * Two folder tag states, Open (0) and Closed (1), with no serialization attributes.
 */
namespace Dranetia.Serenity.Enums
{
    public enum FolderTagState
    {
        Open,
        Closed
    }
}
