/*
 * Base class for converters that map a Dock value to one of five values of type T, each set as a
 * property, typically in XAML; subclasses only fix T. Left, Top, Right and Bottom return their own
 * property. Any other Dock value returns FillValue, and a non-Dock input returns null.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Converters
{
    public abstract class DockConverter<T> : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Dock)
            {
                switch ((Dock)value)
                {
                    case Dock.Left:
                        return LeftValue;
                    case Dock.Top:
                        return TopValue;
                    case Dock.Right:
                        return RightValue;
                    case Dock.Bottom:
                        return BottomValue;
                    default:
                        return FillValue;
                }
            }

            return null;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A property left unset stays default(T), for example 0.0 for double or null for a
        /// reference type.
        /// </summary>
        public T LeftValue { get; set; }

        public T TopValue { get; set; }

        public T RightValue { get; set; }

        public T BottomValue { get; set; }

        public T FillValue { get; set; }
    }
}
