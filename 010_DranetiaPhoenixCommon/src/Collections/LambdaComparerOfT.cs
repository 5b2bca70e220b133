/*
 * Turns a comparison delegate into both an ordering comparer and an equality comparer, with two
 * items counted equal when the delegate returns 0. When no hash delegate is given, the item's own
 * GetHashCode is used, which is only consistent if the comparison agrees with the type's own
 * equality. The object-based overrides cast to T and forward to the typed members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dranetia.Phoenix.Common.Diagnostics;

namespace Dranetia.Phoenix.Common.Collections
{
	public class LambdaComparer<T> : ComparerBase, IEqualityComparer<T>, IComparer<T>
	{
		public LambdaComparer(Func<T, T, int> lambdaCompare, Func<T, int> lambdaHash = null)
		{
			Verify.NotNull(lambdaCompare, "lambdaCompare");
			_lambdaCompare = lambdaCompare;
			_lambdaHash = lambdaHash ?? (item => item.GetHashCode());
		}

		public int Compare(T x, T y)
		{
			return _lambdaCompare(x, y);
		}

		public bool Equals(T x, T y)
		{
			return _lambdaCompare(x, y) == 0;
		}

		public int GetHashCode(T x)
		{
			return IsNotNull(x) ? _lambdaHash(x) : 0;
		}

		/// <summary>
		/// Null hashes to 0, a T goes through the hash delegate, and any other object uses its own
		/// hash.
		/// </summary>
		public override int GetHashCode(object obj)
		{
			return obj == null ? 0 :
					 obj is T ? GetHashCode((T)obj) :
					 obj.GetHashCode();
		}

		protected override int BaseCompare(object x, object y)
		{
			// Arguments that are not T make these casts throw InvalidCastException.
			var x1 = (T)x;
			var y1 = (T)y;
			return Compare(x1, y1);
		}

		protected override bool BaseEquals(object x, object y)
		{
			// The same reference is equal before the delegate is consulted; mismatched types are
			// unequal.
			return ReferenceEquals(x, y) ||
						 (x is T && y is T && Equals((T)x, (T)y));
		}

		private readonly Func<T, T, int> _lambdaCompare;
		private readonly Func<T, int> _lambdaHash;
	}
}
