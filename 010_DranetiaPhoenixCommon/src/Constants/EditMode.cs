/*
 * Whether an edit inserts a new record or updates an existing one.
 */
namespace Dranetia.Phoenix.Common.Constants
{
    public enum EditMode
    {
        Insert,
        Update
    }
}
