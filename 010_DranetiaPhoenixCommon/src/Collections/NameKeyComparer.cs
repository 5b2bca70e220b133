/*
 * Offers one ready-made INameKey comparer for each standard StringComparer. Default maps to
 * Ordinal, which is case-sensitive, unlike the ignore-case comparer that IsNamed falls back to.
 * IgnoreCase maps to OrdinalIgnoreCase.
 */
using System;
using Dranetia.Phoenix.Common.Diagnostics;

namespace Dranetia.Phoenix.Common.Collections
{
	public class NameKeyComparer : NameKeyComparer<INameKey>
	{
		public NameKeyComparer(StringComparer nameComparer = null)
			: base(nameComparer)
		{
		}

		public static NameKeyComparer Default {
			get { return Ordinal; }
		}

		public static NameKeyComparer IgnoreCase
		{
			get { return OrdinalIgnoreCase; }
		}

		/// <summary>
		/// Default and IgnoreCase are properties, so they read these fields only after static
		/// initialization has finished.
		/// </summary>
		public static readonly NameKeyComparer
			CurrentCulture = new NameKeyComparer(StringComparer.CurrentCulture),
			CurrentCultureIgnoreCase = new NameKeyComparer(StringComparer.CurrentCultureIgnoreCase),
			InvariantCulture = new NameKeyComparer(StringComparer.InvariantCulture),
			InvariantCultureIgnoreCase = new NameKeyComparer(StringComparer.InvariantCultureIgnoreCase),
			Ordinal = new NameKeyComparer(StringComparer.Ordinal),
			OrdinalIgnoreCase = new NameKeyComparer(StringComparer.OrdinalIgnoreCase);
	}
}
