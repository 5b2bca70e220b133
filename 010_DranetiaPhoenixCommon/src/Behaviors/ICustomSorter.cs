/*
 * Non-generic comparer that also carries a sort direction and the type of value it compares.
 */
using System.Collections;
using System.ComponentModel;

namespace Dranetia.Phoenix.Common.Behaviors
{
    public interface ICustomSorter : IComparer
    {
        ListSortDirection SortDirection { get; set; }
        System.Type ValueType { get; set; }
    }
}
