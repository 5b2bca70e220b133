/*
 * Holds an optional getter and an optional setter delegate under an optional name, so it can act
 * as an INameKey. CanRead and CanWrite report which delegate is present, and Name stays null when
 * the unnamed constructor is used.
 */
using System;

namespace Dranetia.Phoenix.Common.Collections
{
	public class StaticAccessor<T> : INameKey
	{
		public StaticAccessor(Func<T> getter, Action<T> setter = null)
		{
			Getter = getter;
			Setter = setter;
		}

		public StaticAccessor(string name, Func<T> getter, Action<T> setter = null)
			: this(getter, setter)
		{
			Name = name;
		}

		public bool CanRead
		{
			get { return Getter != null; }
		}

		public bool CanWrite
		{
			get { return Setter != null; }
		}

		public readonly Func<T> Getter;

		public string Name { get; private set; }

		public readonly Action<T> Setter;
	}
}
