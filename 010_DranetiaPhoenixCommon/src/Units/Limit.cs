/*
 * Holds a value limit either as a minimum, maximum and default, or as a list of options with a
 * default, storing each as a plain object. The typed getters all pass through GetValue, which
 * converts the stored value to int, double or bool, or their nullable forms, on every read. The
 * options list is never read back; it only decides IsReadOnly.
 */
using System;
using System.Diagnostics;
using Dranetia.Phoenix.Interfaces.Units;

namespace Dranetia.Phoenix.Common.Units
{
    /// <summary>
    /// This class represents a limit for a command or other similar value. It lists the parameter name and then a name/value limit.
    /// </summary>
    [DebuggerDisplay("DefaultValue={_defaultValue}, Min={_min}, Max={_max}, IsReadOnly={IsReadOnly}")]
    public class Limit : ILimit
    {
        private readonly object _defaultValue;
        private readonly object _min;
        private readonly object _max;
        private readonly object[] _options;

        #region Implementation of ILimit

        public T DefaultValue<T>()
        {
            return GetValue<T>(_defaultValue);
        }

        public T Min<T>()
        {
            return GetValue<T>(_min);
        }

        public T Max<T>()
        {
            return GetValue<T>(_max);
        }

        public Limit(object min, object max, object defaultValue = null)
        {
            _min = min;
            _max = max;
            _defaultValue = defaultValue;
        }

        public Limit(object[] options, object defaultValue = null)
        {
            _options = options;
            _defaultValue = defaultValue;
        }

        public Limit()
        {
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// A null item returns default(T) before any type check, so it yields 0 for int or null for
        /// int?, and it does not throw even for unsupported types. Otherwise Convert does the work:
        /// a stored 3.7 read as int gives 4. An item that won't convert, such as the text "abc",
        /// also gives default(T). Any other non-null T throws NotImplementedException.
        /// </summary>
        private static T GetValue<T>(object item)
        {
            if (item == null)
                return default(T);

            if (typeof(T) == typeof(double) || typeof(T) == typeof(double?))
            {
                try
                {
                    return (T)Convert.ChangeType(Convert.ToDouble(item), typeof(double));
                }
                catch (Exception)
                {
                    return default(T);
                }
            }
            else if (typeof(T) == typeof(int) || typeof(T) == typeof(int?))
            {
                try
                {
                    return (T)Convert.ChangeType(Convert.ToInt32(item), typeof(int));
                }
                catch (Exception)
                {
                    return default(T);
                }
                
            }
            else if (typeof(T) == typeof(bool) || typeof(T) == typeof(bool?))
            {
                try
                {
                    return (T)Convert.ChangeType(Convert.ToBoolean(item), typeof(bool));
                }
                catch (Exception)
                {
                    return default(T);
                }

            }
            else
                throw new NotImplementedException("Only int[?], double[?], and bool[?] are supported limit types.");
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets an indicator that the Limit is Read Only
        /// </summary>
        /// <remarks>This indicator can be used by to control the behavior of a UI component that depends on this
        /// Limit.</remarks>
        public bool IsReadOnly
        {
            // True only when the options constructor got zero or one option. Range limits and the
            // empty constructor leave options null, so they are never read-only.
            get { return _options != null && (_options.Length == 1 || _options.Length == 0); }
        }
        #endregion
    }
}
