/*
 * Wraps two caller-supplied delegates as an EqualityComparer<T>. Items that lambdaEquals treats as
 * equal must get the same hash from lambdaHash, or hash-based collections will miss them. Neither
 * delegate is null-checked.
 */
using System;
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Collections
{
	public class LambdaEqualityComparer<T> : EqualityComparer<T>
	{
		public LambdaEqualityComparer(Func<T, T, bool> lambdaEquals, Func<T, int> lambdaHash)
		{
			_lambdaEquals = lambdaEquals;
			_lambdaHash = lambdaHash;
		}

		public override bool Equals(T x, T y)
		{
			return _lambdaEquals(x, y);
		}

		public override int GetHashCode(T obj)
		{
			return _lambdaHash(obj);
		}

		private readonly Func<T, T, bool> _lambdaEquals;
		private readonly Func<T, int> _lambdaHash;
	}
}
