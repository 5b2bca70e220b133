using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
namespace Dranetia.Phoenix.Common.Converters {
	/// <summary>
	/// Converter to convert Locked values into the unlock image source
	/// </summary>
	public class PtzLockedToImageSourceConverter : IValueConverter {
		private ImageSource ptzLockActive;
		private ImageSource ptzLockInactive;

		/// <summary>
		/// convert the given value
		/// </summary>
		/// <param name="value">The Locked PTZ value to be converted</param>
		/// <param name="targetType">The type of the target binding value</param>
		/// <param name="parameter">Not used for this method</param>
		/// <param name="culture">Not used for this method</param>
		/// <returns>The unlock image soruce for the given PTZ value</returns>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {

			// The value is cast straight to bool, so any non-null value that is not a bool throws.
			if (value != null) {
				if ((bool)value) {
					return PtzLockActive;
				} else {
					return PtzLockInactive;
				}
			} else {
				// Null shows the inactive lock image, the same as false.
				return PtzLockInactive;
			}
		}

		/// <summary>
		/// convert the image value back to a boolean value
		/// </summary>
		/// <param name="value">The image value for the Open/close state</param>
		/// <param name="targetType">The boolean return type</param>
		/// <param name="parameter">Nbot used for this method</param>
		/// <param name="culture">Not used for this method</param>
		/// <returns>Throws an exception</returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotImplementedException();
		}

		/// <summary>
		/// Gets the image source for the locked PTZ
		/// </summary>
		/// <returns>The image source</returns>
		public ImageSource PtzLockActive {
			get {
				// Both images are looked up once, on first use, and cached after that. Without an
				// Application the getter returns null and keeps retrying on later calls.
				if (ptzLockActive == null && (Application.Current != null)) {
					// FindResource throws when the key is missing from the application resources.
					// The cast also throws if the resource is not an ImageSource.
					ptzLockActive = (ImageSource)Application.Current.FindResource("PtzLockActive");
				}
				return ptzLockActive;
			}
		}

		/// <summary>
		/// Gets the image source for the unlocked PTZ
		/// </summary>
		/// <returns>The image source</returns>
		public ImageSource PtzLockInactive {
			get {
				if (ptzLockInactive == null && (Application.Current != null)) {
					ptzLockInactive = (ImageSource)Application.Current.FindResource("PtzLockInactive");
				}
				return ptzLockInactive;
			}
		}
	}
}
