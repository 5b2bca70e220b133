namespace DalriMex.Extensions
{
	using System;

	/// <summary>
	/// Provides pubulic extensions to the String class
	/// </summary>
	public static class StringExtensions
	{
		/// <summary>
		/// Checks for a valid (non-empty) string
		/// </summary>
		/// <param name="me">Calling object</param>
		/// <returns>True if string is valid</returns>
		public static bool IsValid(this String me)
		{
			// Null, empty and whitespace-only strings all count as not valid.
			return !String.IsNullOrWhiteSpace(me);
		}
	}
}
