using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
namespace Dranetia.Phoenix.Common.Converters {
	/// <summary>
	/// Returns a (in)visibility value based on whether or not the value is null or an empty string.
	/// </summary>
	public class IsNullToVisibilityConverter : IValueConverter {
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
		/// <returns>Return the visibility</returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			// Null and the empty string both count as empty. A whitespace string or an empty
			// collection counts as a real value.
			bool val = (value == null || (value is string && string.IsNullOrEmpty((string)value)));
			if (Inverted) {
				val = !val;
			}

			// When the value is empty, the result is Collapsed unless the binding passes a
			// Visibility as the parameter, for example Hidden to keep the layout space.
			var visibilityVal = Visibility.Collapsed;
			if (parameter is Visibility) {
				visibilityVal = (Visibility)parameter;
			}
			// A non-empty value always gives Visible, whatever the parameter is.
			return val ? visibilityVal : Visibility.Visible;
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
			throw new InvalidOperationException("IsNullToVisibilityConverter can only be used OneWay.");
		}
	}
}
