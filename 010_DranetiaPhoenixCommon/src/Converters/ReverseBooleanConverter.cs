namespace Dranetia.Phoenix.Common.Converters {
	/// <summary>
	/// Converter that reverses boolean values.
	/// </summary>
	public sealed class ReverseBooleanConverter : BooleanConverter<bool> {
		/// <summary>
		/// Create a new instance of the <see cref="ReverseBooleanConverter"/> class.
		/// </summary>
		public ReverseBooleanConverter() : base(false, true) { }
	}
}
