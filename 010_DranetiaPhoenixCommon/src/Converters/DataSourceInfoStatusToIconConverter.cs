/*
 * Maps a ToolTipCameraStatus binding value to a status icon. On, Off and Unknown each return an
 * icon from a property that looks up an application resource on first read and caches it in a
 * field. Disabled, unmatched values, null and DependencyProperty.UnsetValue all return null, so no
 * image is shown. ConvertBack is not supported.
 */
using Dranetia.Phoenix.Interfaces.Tooltip;
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Converters
{
    public class DataSourceInfoStatusToIconConverter : IValueConverter
    {
        private ImageSource _onIcon;
        private ImageSource _unknownIcon;
        private ImageSource _offIcon;

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && value != DependencyProperty.UnsetValue)
            {
                // The unboxing cast throws if the bound value is not a ToolTipCameraStatus or its
                // underlying integral type.
                switch ((ToolTipCameraStatus)value)
                {
                    case ToolTipCameraStatus.Unknown:
                        return UnknownIcon;
                    case ToolTipCameraStatus.Off:
                        return OffIcon;
                    case ToolTipCameraStatus.On:
                        return OnIcon;
                    case ToolTipCameraStatus.Disabled:
                        return null;
                    default:
                        break;
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public ImageSource OnIcon
        {
            get
            {
                // Application.Current is null outside a running WPF application, for example in a
                // test host. The icon then stays null and the lookup is retried on the next read.
                if (_onIcon == null && Application.Current != null)
                {
                    // FindResource throws if the key is missing, so OkStatusIcon must be defined
                    // in the application or theme resources. The same applies to the two icons
                    // below.
                    _onIcon = (ImageSource)Application.Current.FindResource("OkStatusIcon");
                }

                return _onIcon;
            }
        }

        public ImageSource UnknownIcon
        {
            get
            {
                if (_unknownIcon == null && Application.Current != null)
                {
                    _unknownIcon = (ImageSource)Application.Current.FindResource("WarningStatusIcon");
                }

                return _unknownIcon;
            }
        }

        public ImageSource OffIcon
        {
            get
            {
                if (_offIcon == null && Application.Current != null)
                {
                    _offIcon = (ImageSource)Application.Current.FindResource("NotOKStatusIcon");
                }

                return _offIcon;
            }
        }
    }
}
