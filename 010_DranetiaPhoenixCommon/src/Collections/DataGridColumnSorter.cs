/*
 * Compares two row objects by the value of one named property and hands the two values to the
 * supplied comparer. Descending order comes from swapping which object's value goes first, not
 * from negating the result.
 */
using System.Collections;
using System.Reflection;
using Dranetia.Phoenix.Common.Behaviors;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    ///     Implement to be able to split comparison
    /// </summary>
    public class DataGridColumnSorter : ICustomSorter, IComparer
    {
        private PropertyInfo _propertyInfo;
        public IComparer Comparer { get; set; }

        public System.ComponentModel.ListSortDirection SortDirection { get; set; }

        public System.Type ValueType { get; set; }

        public string PropertyName { get; set; }

        public int Compare(object x, object y)
        {
            if (Comparer == null)
                throw new System.InvalidOperationException("No comparer specified");

            if (PropertyName == null)
                throw new System.InvalidOperationException("No property name specified");

            // The property is looked up on the first object compared and cached, and later calls
            // reuse it even after PropertyName changes.
            if (_propertyInfo == null)
                _propertyInfo = x.GetType().GetProperty(PropertyName);

            // Example: descending with x = 1 and y = 2 passes (2, 1) to Comparer, whose positive
            // result places x after y.
            object propValue1 = (SortDirection == System.ComponentModel.ListSortDirection.Ascending)
                ? _propertyInfo.GetValue(x)
                : _propertyInfo.GetValue(y);

            object propValue2 = (SortDirection == System.ComponentModel.ListSortDirection.Ascending)
                ? _propertyInfo.GetValue(y)
                : _propertyInfo.GetValue(x);

            return Comparer.Compare(propValue1, propValue2);
        }
    }
}
