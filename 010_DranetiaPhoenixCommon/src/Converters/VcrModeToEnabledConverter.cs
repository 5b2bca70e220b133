using System;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Constants;

namespace Dranetia.Phoenix.Common.Converters
{
    /// <summary>
    /// This class converts VcrMode to meter button enabled value
    /// </summary>
    public class VcrModeToEnabledConverter : IValueConverter
    {
        /// <summary>
        /// Converts VcrMode to button enabled value
        /// </summary>
        /// <param name="value">VcrMode value</param>
        /// <param name="targetType">TargetType</param>
        /// <param name="parameter">Parameter to help determine what button enabled value will be returned</param>
        /// <param name="culture">Culture</param>
        /// <returns>true or false for button enabled</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The cast throws when the value is null or not a VcrMode.
            var vcrMode = (VcrMode) value;
            // Starts true, so every button is enabled unless a rule below turns it off.
            var returnvalue = true;
            switch (vcrMode)
            {
                case VcrMode.Record:
                    // While recording, stepping forward in time is disabled: FastForward and
                    // NextFrame. The parameter must be set and match exactly.
                    if ((parameter.ToString() == "FastForward") || (parameter.ToString() == "NextFrame"))
                    {
                        returnvalue = false;
                    }
                    break;
                // These modes keep every button enabled.
                case VcrMode.Pause:
                    break;
                case VcrMode.Play:
                    break;
                case VcrMode.FrameBackward:
                    break;
                case VcrMode.FrameForward:
                    break;
                case VcrMode.FastReverse:
                    break;
                case VcrMode.FastForward:
                    break;
                case VcrMode.Live:
                    // In Live there is nothing ahead to move to, so FastForward, NextFrame and
                    // GoLive itself are disabled.
                    if ((parameter.ToString() == "FastForward") || (parameter.ToString() == "NextFrame") || (parameter.ToString() == "GoLive"))
                    {
                        returnvalue = false;
                    }
                    break;
                default:
                    break;
            }

            return returnvalue;
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
