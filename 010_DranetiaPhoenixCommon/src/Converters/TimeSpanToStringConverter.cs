using System;
using System.Globalization;
using System.Windows.Data;
namespace Dranetia.Phoenix.Common.Converters {
	/// <summary>
	/// Value converter that translates a <see cref="TimeSpan"/> to <see cref="string"/> and vice-versa.
	/// </summary>
	public class TimeSpanToStringConverter : IValueConverter {
		/// <summary>
		/// Initializes a new instance of the <see cref="TimeSpanToStringConverter"/> class.
		/// </summary>
		public TimeSpanToStringConverter() {
			IncludeMilliseconds = false;
			IncludeDays = true;
		}

		/// <summary>
		/// Determines if the string includes milliseconds
		/// </summary>
		public bool IncludeMilliseconds { get; set; }

		/// <summary>
		/// Determines if the string includes days
		/// </summary>
		public bool IncludeDays { get; set; }

		/// <summary>
		/// Converts a <see cref="TimeSpan"/> to a <see cref="string"/>.
		/// </summary>
		/// <param name="value">The timespan to convert</param>
		/// <param name="targetType">The type of the target (a string)</param>
		/// <param name="parameter">Any parameter passed into the converter (ignored)</param>
		/// <param name="culture">The current culture information (ignored)</param>
		/// <returns>The string version of the timespan.</returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			// A bool parameter overwrites IncludeDays on the instance itself, so the setting stays
			// for every later call and every other binding that shares this converter.
			if (parameter != null && parameter is bool) {
				var days = (bool)parameter;
				IncludeDays = days;
			}

			// Any value that is not a TimeSpan, including null, gives null.
			if (value is TimeSpan) {
				return TimeSpanToString((TimeSpan)value, IncludeMilliseconds,IncludeDays);
			}
			return null;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture){
			throw new NotImplementedException();
		}

		/// <summary>
		/// Translates a <see cref="TimeSpan"/> to a <see cref="string"/>.
		/// </summary>
		/// <param name="timeSpan">The time span to translate</param>
		/// <param name="includeMilliseconds">True to include milliseconds in the string, otherwise false.</param>
		/// <param name="includeDays">True to include days in the string, otherwise false.</param>
		/// <returns>The string representation of the time span.</returns>
		public static string TimeSpanToString(TimeSpan timeSpan, bool includeMilliseconds = false, bool includeDays = true) {
			// Negative spans are clamped to zero and show as 00:00:00.
			if (timeSpan.Ticks < 0) {
				timeSpan = TimeSpan.FromTicks(0);
			}
			// Without days, hours are written as a single number. 1 day 2:03:04 becomes 26:03:04,
			// while with days it becomes 1.02:03:04.
			if (timeSpan.Days > 0 & includeMilliseconds) {
				if (includeDays) {
					return string.Format("{0:%d\\.hh\\:mm\\:ss\\.fff}", timeSpan);
				} else {
					return string.Format("{0}:{1}:{2}.{3}",((int)timeSpan.TotalHours),timeSpan.Minutes.ToString("D2"),timeSpan.Seconds.ToString("D2"),timeSpan.Milliseconds.ToString("D3"));
				}
			} else if (timeSpan.Days > 0 && !includeMilliseconds ){
				if (includeDays) {
					return string.Format("{0:%d\\.hh\\:mm\\:ss}", timeSpan);
				} else {
					return string.Format("{0}:{1}:{2}", ((int)timeSpan.TotalHours), timeSpan.Minutes.ToString("D2"), timeSpan.Seconds.ToString("D2"));
				}
			}
			else if (includeMilliseconds) {
				// Spans under one day use two-digit hours with no day part. The hh specifier never
				// exceeds 23, so the hours are never wrong here.
				return string.Format("{0:hh\\:mm\\:ss\\.fff}", timeSpan);
			}
			return string.Format("{0:hh\\:mm\\:ss}", timeSpan);
		}

	}
}
