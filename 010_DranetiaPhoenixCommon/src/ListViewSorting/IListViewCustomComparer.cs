/*
 * Non-generic list view comparer with a settable sort key name and sort direction.
 */
using System.Collections;
using System.ComponentModel;

namespace Dranetia.Phoenix.Common.ListViewSorting
{
    public interface IListViewCustomComparer : IComparer
    {
        string SortBy { get; set; }
        ListSortDirection SortDirection { get; set; }
    }
}
