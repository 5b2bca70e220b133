using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using System.Runtime.CompilerServices;

namespace Dranetia.Phoenix.Common.Extensions
{
    /// <summary>
    /// Helpers on values of any type.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>True when the two values are not equal by the default comparer of the type.</summary>
        public static bool IsDifferent<T>(this T value, T other) => !EqualityComparer<T>.Default.Equals(value, other);

        /// <summary>
        /// The value itself when it is a <typeparamref name="T"/>, else the first
        /// <typeparamref name="T"/> among its items (for command parameters that carry several
        /// elements), else default(T).
        /// </summary>
        public static T GetFirstOrDefault<T>(this object value)
        {
            if (value is T typed)
                return typed;
            if (value is IEnumerable items && !(value is string))
                return items.OfType<T>().FirstOrDefault();
            return default(T);
        }

        /// <summary>Runs the command with the parameter when it can run.</summary>
        public static void ExecuteIfCan(this ICommand command, object parameter)
        {
            if (command != null && command.CanExecute(parameter))
                command.Execute(parameter);
        }

        /// <summary>The [Description] text of the enum value; null when it has none.</summary>
        public static string GetDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttributes(typeof(DescriptionAttribute), false).OfType<DescriptionAttribute>().FirstOrDefault();
            return attribute?.Description;
        }

        /// <summary>"Type.Method" of the calling method (or of the method named), for log and trace texts.</summary>
        public static string GetMethodName(this object value, [CallerMemberName] string methodName = "")
        {
            return value == null ? methodName : value.GetType().Name + "." + methodName;
        }
    }
}
