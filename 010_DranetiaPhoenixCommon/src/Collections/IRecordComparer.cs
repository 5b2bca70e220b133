/*
 * Declares a comparer that joins property comparison with non-generic ordering and equality, so
 * one object can both order and match records by a named set of properties set through sort
 * descriptions or by property.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Dranetia.Phoenix.Common.Collections
{
  public interface IRecordComparer : IPropertyComparer
                                   , IComparer
                                   , IEqualityComparer
  {
    void                        ApplySortDescriptions(IEnumerable<SortDescription> sortDescriptions);
    bool                        CanSort(IEnumerable collection);
    void                        ClearSortDescriptions(IEnumerable<SortDescription> sortDescriptions = null);                                     
    /// <summary>
    /// Returns an IRecordComparer, so several Set calls can be chained.
    /// </summary>
    IRecordComparer             Set(PropertyInfo property, ListSortDirection sortDirection);
    IEnumerable                 Sort(IEnumerable enumerable);
    INameKeyedList<PropertyInfo>  SortProperties { get; }
  }
}
