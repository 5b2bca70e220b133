using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Converters
{
    /// <summary>
    /// Maps a boolean to one of two brushes. The brushes are held as dependency properties, which
    /// is possible because the class derives from DependencyObject, so TrueBrush and FalseBrush can
    /// be bound or set from resources in XAML. Both are read at call time, so changing them affects
    /// the next conversion. There is no back conversion.
    /// </summary>
    public class BooleanToBrushConverter : DependencyObject, IValueConverter
    {
        #region Properties

        public Brush FalseBrush
        {
            get { return (Brush)GetValue(FalseBrushProperty); }
            set { SetValue(FalseBrushProperty, value); }
        }
        public Brush TrueBrush
        {
            get { return (Brush)GetValue(TrueBrushProperty); }
            set { SetValue(TrueBrushProperty, value); }
        }
        #endregion

        #region DependencyProperty

        public static readonly DependencyProperty FalseBrushProperty =
            DependencyProperty.Register("FalseBrush", typeof(Brush), typeof(BooleanToBrushConverter), new PropertyMetadata(null));

        public static readonly DependencyProperty TrueBrushProperty =
            DependencyProperty.Register("TrueBrush", typeof(Brush), typeof(BooleanToBrushConverter), new PropertyMetadata(null));
        #endregion

        #region IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything but a boxed true gives FalseBrush, including null, UnsetValue and non-bool
            // values. If neither brush is set, the result is null because both properties default
            // to null.
            return (value is bool && (bool)value) ? TrueBrush : FalseBrush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
