/*
 * Sort orders; Desc is 0, so default(SortDirection) is descending.
 */
namespace EvviNo.Types
{
    public enum SortDirection
    {
        Desc,
        Asc
    }
}
