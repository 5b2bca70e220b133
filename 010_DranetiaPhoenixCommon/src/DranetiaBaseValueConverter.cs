using System;

namespace Dranetia.Phoenix.Common
{
    /// <summary>
    /// Base class for Dranetia value converters
    /// </summary>
    public abstract class DranetiaBaseValueConverter
    {
        #region Protected methods

        /// <summary>
        /// Gets value as Target Type if not null or unset.
        /// </summary>
        /// <typeparam name="T">Type of the value.</typeparam>
        /// <param name="value">The value to be delt with.</param>
        /// <param name="defaultValue">If null or unset, this value is passed.</param>
        /// <returns>Resulting value.</returns>
        protected T GetValueOrDefault<T>(object value, T defaultValue)
        {
            // Null, unset and values of another type all fall back to defaultValue rather than
            // throwing.
            if (value == null || value == System.Windows.DependencyProperty.UnsetValue)
            {
                return defaultValue;
            }
            return value is T ? (T) value : defaultValue;
        }

        protected T ParseEnum<T>(object parameter)
        {
            // Parsing is case-sensitive and throws on a null parameter or an unknown name.
            return (T) Enum.Parse(typeof (T), parameter.ToString());
        }
        #endregion
    }
}
