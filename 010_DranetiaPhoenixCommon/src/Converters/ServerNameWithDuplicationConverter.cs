/*
 * Produces the display name for a system, adding its address when another system in the list has
 * the same name. In that case it also sets a tooltip on the target text block. The bindings supply
 * the text block, the current SystemModel and the full list, in that order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Components;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.Common.Resources;

namespace Dranetia.Phoenix.Common.Converters
{
    internal class ServerNameWithDuplicationConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Exactly three set values are required. Any other count, an unset value, or a value
            // of the wrong type gives null.
            if (values.Length != 3 ||
                values[0] == DependencyProperty.UnsetValue ||
                values[1] == DependencyProperty.UnsetValue ||
                values[2] == DependencyProperty.UnsetValue)
            {
                return null;
            }

            var targetTextBlock = values[0] as CenterTrimmedTextBlock;
            var currentSystem = values[1] as SystemModel;
            var systems = values[2] as IList<SystemModel>;

            if (targetTextBlock == null || currentSystem == null || systems == null)
            {
                return null;
            }

            var txt = currentSystem.Name;
            // The current system itself is excluded from the search, and names are compared with
            // ordinal, case-sensitive equality. A match turns the name into "name (address)".
            if (systems.Any(sys => sys != currentSystem && String.Equals(sys.Name, txt)))
            {
                txt = txt + " (" + currentSystem.Address + ")";
                // The tooltip text is formatted with the shared name and written directly onto the
                // bound text block.
                targetTextBlock.AppendTooltip = String.Format(PhoenixStrings.SystemDuplicateAliasTooltip, currentSystem.Name);
            }
            return txt;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
