/*
 * Multi-binding converter that checks whether a list item is among a filter box's selected items,
 * and returns either that result or its inverse depending on the converter parameter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Components.ComboBoxes
{
    public class ListBoxItemIsEnabledConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool retVal = false;
            // Needs at least three values in order: the item, the owning MultiSelectFilterBox and
            // the selected-items IList. A null item, or a value of the wrong type in either of the
            // other slots, leaves the membership result false.
            object itemValue = values[0];
            MultiSelectFilterBox parent = values[1] as MultiSelectFilterBox;
            IList selectedItems = values[2] as IList;
            if (itemValue != null && parent != null && selectedItems != null)
            {
                retVal = selectedItems.Contains(itemValue);
            }

            // The parameter text "IsSelected" returns the membership test as is. Any other or null
            // parameter returns its negation, so an unselected item, or one with missing inputs,
            // yields true.
            if (string.Equals(parameter?.ToString(), "IsSelected"))
            {

                return retVal;
            }
            else
            {
                return !retVal;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

}
