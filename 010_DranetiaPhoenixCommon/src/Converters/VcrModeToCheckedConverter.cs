/*
 * Maps the current VcrMode and a button name, passed as the converter parameter, to a checked
 * state for that button. Convert starts from false and sets true only for certain pairs of mode
 * and name, such as "Stop" or the name of the active fast or record mode. The value must be a
 * boxed VcrMode and the parameter must be non-null, because both are used without checks.
 * ConvertBack ignores its inputs.
 */
using System;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Constants;

namespace Dranetia.Phoenix.Common.Converters
{
    /// <summary>
    /// This class converts VcrMode to meter button check value
    /// </summary>
    public class VcrModeToCheckedConverter : IValueConverter
    {
        /// <summary>
        /// Convert a VcrMode into a checked value
        /// </summary>
        /// <param name="value">VcrMode value</param>
        /// <param name="targetType">TargetType</param>
        /// <param name="parameter">Parameter to help determine what check value will be returned (left,Right,Stop)</param>
        /// <param name="culture">Culture</param>
        /// <returns>true or false indicating check value</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxing requires value to be a VcrMode; a null value or one of another type throws
            // before any comparison runs.
            var vcrMode = (VcrMode) value;
            // Modes not listed in the switch and names not matched below leave the result false.
            var returnvalue = false;
            switch (vcrMode)
            {
                case VcrMode.Record:
                    // In Record mode both the Stop and Record buttons read as checked; for
                    // example, parameter "Record" gives true and "Play" gives false.
                    if ((parameter.ToString() == "Stop") || (parameter.ToString() == "Record"))
                    {
                        returnvalue = true;
                    }
                    else
                    {
                        returnvalue = false;
                    }
                    break;
                case VcrMode.Pause:
                    // Only "Stop" is tested here and it assigns false, so Pause yields false for
                    // every parameter.
                    if (parameter.ToString() == "Stop")
                    {
                        returnvalue = false;
                    }
                    break;
                case VcrMode.Play:
                    // Play and Live check only the Stop button; any other name stays false.
                    if (parameter.ToString() == "Stop")
                    {
                        returnvalue = true;
                    }
                    break;
                // Frame stepping yields false for every parameter.
                case VcrMode.FrameBackward:
                    if (parameter.ToString() == "Stop")
                    {
                        returnvalue = false;
                    }
                    break;
                case VcrMode.FrameForward:
                    if (parameter.ToString() == "Stop")
                    {
                        returnvalue = false;
                    }
                    break;
                case VcrMode.FastReverse:
                    // The comparison is exact and case-sensitive, so "fastreverse" gives false.
                    if ((parameter.ToString() == "Stop") || (parameter.ToString() == "FastReverse"))
                    {
                        returnvalue = true;
                    }
                    else
                    {
                        returnvalue = false;
                    }
                    break;
                case VcrMode.FastForward:
                    if ((parameter.ToString() == "Stop") || (parameter.ToString() == "FastForward"))
                    {
                        returnvalue = true;
                    }
                    else
                    {
                        returnvalue = false;
                    }
                    break;
                case VcrMode.Live:
                    if (parameter.ToString() == "Stop")
                    {
                        returnvalue = true;
                    }
                    break;
                default:
                    break;
            }

            return returnvalue;
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns false for any input without inspecting it.
            return false;
        }
    }
}
