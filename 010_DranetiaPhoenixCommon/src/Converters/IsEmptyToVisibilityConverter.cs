using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Converters
{
    /// <summary>
    /// Null and non-enumerable values count as empty.
    /// </summary>
    public class IsEmptyToVisibilityConverter : IValueConverter
    {
        #region Properties

        /// <summary>
        /// Gets/Sets switch to determine to make visible or not.
        /// </summary>
        public bool NonEmptyToVisible { get; set; }
        #endregion

        #region Public methods
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var collection = value as System.Collections.IEnumerable;
            var enumerator = collection?.GetEnumerator();
            var empty = enumerator == null;
            if (enumerator != null)
            {
                try
                {
                    // Reset is attempted so a reused enumerator starts from the first item; if it
                    // throws, the enumerator is read from where it stands.
                    try
                    {
                        enumerator.Reset();
                    }
                    catch (Exception)
                    {
                    }
                    empty = !enumerator.MoveNext();
                }
                catch (Exception)
                {
                }
            }

            // With NonEmptyToVisible false, an empty collection is shown and a filled one is
            // collapsed.
            return empty ? 
                (NonEmptyToVisible ? Visibility.Collapsed : Visibility.Visible)
                : (NonEmptyToVisible ? Visibility.Visible : Visibility.Collapsed);

        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
