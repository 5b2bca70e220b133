using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Converters
{
    /// <summary>
    /// Maps true to TrueOrientation and anything else, including null or non-bool values, to the
    /// other orientation.
    /// </summary>
    public class BoolToOrientationConverter : IValueConverter
    {
        #region Properties
        /// <summary>
        /// True Orientation
        /// </summary>
        public Orientation TrueOrientation { get; set; }
        #endregion

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Orientation has only two values, so the false case is always the opposite of
            // TrueOrientation.
            Orientation falseOrientation = TrueOrientation == Orientation.Horizontal
                ? Orientation.Vertical
                : Orientation.Horizontal;

            // oh that error handling......
            // value is catching the thrown error if value
            // cannot be cast to bool in order to make Visual Studio
            // happy and keep from outputting the binding exceptions
            try
            {
                // A failed cast is logged and falls through to the false orientation.
                if ((bool)value)
                    return TrueOrientation;
            }
            catch (Exception ex)
            {
                Log.DebugException(ex);
            }

            return falseOrientation;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
