using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
namespace Dranetia.Phoenix.Common.Converters {
	/// <summary>
	/// Converter to convert Unlocked values into the lock/unlock image source
	/// </summary>
	public class PtzUnlockedToImageSourceConverter : IValueConverter {

		private ImageSource ptzLockActiveHover;
		private ImageSource ptzLockInactiveHover;

		/// <summary>
		/// convert the given value
		/// </summary>
		/// <param name="value">The PTZ lock value to be converted</param>
		/// <param name="targetType">The type of the target binding value</param>
		/// <param name="parameter">Not used for this method</param>
		/// <param name="culture">Not used for this method</param>
		/// <returns>The PTZ lock image soruce for the given PTZ value</returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			// The value is cast straight to bool, so any non-null value that is not a bool throws.
			if (value != null) {
				if ((bool)value) {
					return PtzLockActiveHover;
				} else {
					return PtzLockInactiveHover;
				}
			} else {
				// Null shows the active hover image, the same as true. This is the opposite of the
				// null case in PtzLockedToImageSourceConverter.
				return PtzLockActiveHover;
			}
		}

		/// <summary>
		/// convert the image value back to a boolean value
		/// </summary>
		/// <param name="value">The image value for the Open/close state</param>
		/// <param name="targetType">The boolean return type</param>
		/// <param name="parameter">Not used for this method</param>
		/// <param name="culture">NNot used for this method</param>
		/// <returns>Throws an exception</returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotImplementedException();
		}

		/// <summary>
		/// Gets the image source for the locked PTZ
		/// </summary>
		/// <returns>The image source</returns>
		public ImageSource PtzLockActiveHover {
			get {
				// Each image is cached after its first lookup. Without an Application the getter
				// returns null, and FindResource throws if the key is missing.
				if (ptzLockActiveHover == null && (Application.Current != null)) {
					ptzLockActiveHover = (ImageSource)Application.Current.FindResource("PtzLockActiveHover");
				}
				return ptzLockActiveHover;
			}
		}

		/// <summary>
		/// Gets the image source for the unlocked PTZ
		/// </summary>
		/// <returns>The image source</returns>
		public ImageSource PtzLockInactiveHover {
			get {
				if (ptzLockInactiveHover == null && (Application.Current != null)) {
					ptzLockInactiveHover = (ImageSource)Application.Current.FindResource("PtzLockInactiveHover");
				}
				return ptzLockInactiveHover;
			}
		}
	}
}
