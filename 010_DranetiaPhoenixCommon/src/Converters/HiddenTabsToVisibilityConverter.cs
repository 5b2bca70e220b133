using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Converters
{
    public class HiddenTabsToVisibilityConverter : IMultiValueConverter
    {   
        /// <summary>
        /// Expects the tab at index 0 and a List&lt;TabItem&gt; at index 2; index 1 is not read
        /// here, and a null tab, list or parameter throws.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            TabItem selectedItem = values[0] as TabItem;
            List<TabItem> hiddenTabCollection = values[2] as List<TabItem>;

            string visibilityType = parameter.ToString();
            bool returnValue = false;

            bool tabIsSelected = selectedItem.IsSelected;

            switch (visibilityType)
            {
                // The selected tab alone is Visible for this parameter.
                case "SelectedTab":
                    // Selecting a tab will change the visiblity to 'visible'
                    // and this will be applied to the grid container that hosts all the items. 
                    returnValue = tabIsSelected;
                    break;
                // A selected tab returns Collapsed here even though it is shown through the
                // "SelectedTab" case.
                case "VisibleTab":
                    // Verify this isn't the selected tab which is always visible
                    if (!tabIsSelected)
                    {
                        // Visible only when the tab is not in the hidden tab collection
                        returnValue = !hiddenTabCollection.Contains(selectedItem);
                    }
                    // Any other parameter value gives Collapsed.
                    break;
            }

            // Determine what the visiblity value is to the container content.
            return returnValue ? Visibility.Visible : Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
