/*
 * Compares objects by one selected field, using the given field comparer or
 * EqualityComparer<TField>.Default. Nulls are settled before the selector runs: two nulls are
 * equal and one null is unequal, so the selector never receives null.
 */
using System;
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Collections
{
	public class LambdaFieldEqualityComparer<T, TField> : EqualityComparer<T>
	{
		public LambdaFieldEqualityComparer(Func<T, TField> fieldSelector, IEqualityComparer<TField> equalityComparer = null)
		{
			_fieldSelector = fieldSelector;
			_equalityComparer = equalityComparer ?? EqualityComparer<TField>.Default;
		}

		public bool BothNull(T x, T y)
		{
			return Equals(null, x) && Equals(null, y);
		}

		public bool EitherNull(T x, T y)
		{
			return Equals(null, x) || Equals(null, y);
		}

		public override bool Equals(T x, T y)
		{
			if (BothNull(x, y))
				return true;

			if (EitherNull(x, y))
				return false;

			var v1 = _fieldSelector(x);
			var v2 = _fieldSelector(y);
			return _equalityComparer.Equals(v1, v2);
		}

		public override int GetHashCode(T x)
		{
			// Null hashes to 0, which stays consistent with two nulls being equal.
			return Equals(x, null) ? 0 : _equalityComparer.GetHashCode(_fieldSelector(x));
		}

		private readonly Func<T, TField> _fieldSelector;
		private readonly IEqualityComparer<TField> _equalityComparer;
	}
}
