using System;
using System.Globalization;
using System.Windows.Data;
namespace Dranetia.Phoenix.Common.Converters {
	/// <summary>
	/// Returns true or false depending on whether the value is null.  Aslo supports an Inverted property for reverse logic
	/// </summary>
	public class IsNullConverter : IValueConverter {
		private bool _inverted;

		/// <summary>
		/// Gets or sets the Inverted property for reversing the logic behavior
		/// </summary>
		public bool Inverted {
			get { return _inverted; }
			set { _inverted = value; }
		}

		/// <summary>
		/// Converts values
		/// </summary>
		/// <param name="value">The value</param>
		/// <param name="targetType">The target type of the value</param>
		/// <param name="parameter">Other parameter</param>
		/// <param name="culture">User culture</param>
		/// <returns>Return true or false</returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			// Inverted only flips the result; either way the answer depends only on whether the
			// value is null, so an empty string still counts as non-null here.
			if (Inverted) {
				return value != null;
			}
			return value == null;
		}

		/// <summary>
		/// Converts values
		/// </summary>
		/// <param name="value">The value</param>
		/// <param name="targetType">The target type of the value</param>
		/// <param name="parameter">Other parameter</param>
		/// <param name="culture">User culture</param>
		/// <returns>Return target value</returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			// Binding back always throws, so any TwoWay or OneWayToSource binding using this
			// converter fails when the target changes.
			throw new InvalidOperationException("IsNullConverter can only be used OneWay.");
		}
	}
}
