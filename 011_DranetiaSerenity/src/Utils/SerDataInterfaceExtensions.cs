namespace Dranetia.Serenity.Utils {
	using Dranetia.Serenity.Interfaces;
	using Dranetia.Serenity.Resources;

	/// <summary>
	/// The core serenity data extension class for dealing with D1 factor video resolutions.
	/// </summary>
	public static class SerDataInterfaceExtensions {
		/// <summary>
		/// Only the horizontal width is compared, so any height with these widths matches.
		/// </summary>
		public const int D1_X_RESOLUTION = 720;
		public const int SIF_X_RESOLUTION = 352;

		/// <summary>
		/// Determines whether is d1 resolution.
		/// </summary>
		/// <param name="dataInterface">The data interface.</param>
		public static bool IsD1Resolution(this ISerDataInterface dataInterface) {
			// A missing resolution counts as 0, so it is neither D1 nor SIF.
			return dataInterface.XResolution.GetValueOrDefault() == D1_X_RESOLUTION;
		}

		/// <summary>
		/// Determines whether is SIF resolution.
		/// </summary>
		/// <param name="dataInterface">The data interface.</param>
		public static bool IsSIFResolution(this ISerDataInterface dataInterface) {
			return dataInterface.XResolution.GetValueOrDefault() == SIF_X_RESOLUTION;
		}
	}
}
