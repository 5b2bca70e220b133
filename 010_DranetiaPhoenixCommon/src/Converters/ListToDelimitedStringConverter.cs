using System;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Interfaces;
namespace Dranetia.Phoenix.Common.Converters {
	/// <summary>
	/// A converter that transforms sequence collections into delimited strings.
	/// </summary>
	public class ListToDelimitedStringConverter : IValueConverter {
		private const string DEFAULT_DELIMITER = ", ";

		/// <summary>
		/// Initializes a new instance of the <see cref="ListToDelimitedStringConverter"/> class, using the default ", " delimiter.
		/// </summary>
		public ListToDelimitedStringConverter() {
			Delimiter = DEFAULT_DELIMITER;
		}

		/// <summary>
		/// Gets or sets the delimiter to use between objects.
		/// </summary>
		public string Delimiter { get; set; }
		
		/// <summary>
		/// Converts the specified source collection to a delimited string.
		/// </summary>
		/// <param name="value">The sequence collection to convert.</param>
		/// <param name="targetType">Type of the target.</param>
		/// <param name="parameter">A string to use as a custom delimiter.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>A delimited stirng from the sequence collection.</returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			var collection = value as IEnumerable;
			var delimiter = GetDelimiter(parameter);
			if (collection != null) {
				var builder = new StringBuilder();
				// Items are joined in the order the collection yields them. An empty collection
				// gives an empty string, not null.
				foreach (var item in collection) {
					// The delimiter goes in only once text exists. If the first items produce
					// empty strings, no delimiter is added for them, and the joined text can lose
					// separators.
					if (builder.Length > 0)
						builder.Append(delimiter);
					// Items that implement IUserFriendlyString use their friendly text. All other
					// items use ToString, and a null item inside the collection adds empty text.
					var stringableObject = item as IUserFriendlyString;
					builder.Append(stringableObject != null ? stringableObject.ToUserFriendlyString() : (item != null ? item.ToString() : string.Empty));
				}
				return builder.ToString();
			}
			
			// Values that are not sequences give null. A plain string is itself IEnumerable, so it
			// is joined character by character.
			return null;
		}

		/// <summary>
		/// Checks if a specified parameter is a delmiter that should be used
		/// </summary>
		/// <param name="parameter">The parameter to check</param>
		/// <returns>If the parameter is a magic delmiter, defaults to default delimiter otherwise</returns>
		private string GetDelimiter(object parameter) {
			// A non-empty parameter overrides the Delimiter property for this call only. A null or
			// empty parameter falls back to the property, which defaults to ", ".
			string streamConstructed = Delimiter;
			if (parameter != null && parameter.ToString().HasValue()) {
				streamConstructed = parameter.ToString();
			}
			return streamConstructed;
		}


		/// <summary>
		/// Converting back is not supported.
		/// </summary>
		/// <param name="value"></param>
		/// <param name="targetType"></param>
		/// <param name="parameter"></param>
		/// <param name="culture"></param>
		/// <returns></returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotImplementedException();
		}
	}
}
