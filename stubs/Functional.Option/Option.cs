// Stand-in for the Functional.Option package (not served): an optional value that is either
// present (some) or absent (none), with the members that 009 and 011 call.
using System;
using System.Collections.Generic;

namespace Functional.Option
{
    /// <summary>
    /// A value of type T that may be absent. The default value is absent; a null value is absent too.
    /// </summary>
    public struct Option<T> : IEquatable<Option<T>>
    {
        private readonly T _value;

        internal Option(T value)
        {
            _value = value;
            HasValue = value != null;
        }

        public bool HasValue { get; }

        /// <summary>The value; throws when there is none.</summary>
        public T Value
        {
            get
            {
                if (!HasValue)
                {
                    throw new InvalidOperationException("The option has no value.");
                }

                return _value;
            }
        }

        public T ValueOrDefault => HasValue ? _value : default(T);

        public T ValueOr(T fallback)
        {
            return HasValue ? _value : fallback;
        }

        public TResult Match<TResult>(Func<T, TResult> just, Func<TResult> nothing)
        {
            return HasValue ? just(_value) : nothing();
        }

        public static implicit operator Option<T>(T value)
        {
            return new Option<T>(value);
        }

        public static implicit operator Option<T>(OptionNone none)
        {
            return default(Option<T>);
        }

        public bool Equals(Option<T> other)
        {
            return HasValue == other.HasValue && (!HasValue || EqualityComparer<T>.Default.Equals(_value, other._value));
        }

        public override bool Equals(object obj)
        {
            return obj is Option<T> && Equals((Option<T>)obj);
        }

        public override int GetHashCode()
        {
            return HasValue ? EqualityComparer<T>.Default.GetHashCode(_value) : 0;
        }

        public static bool operator ==(Option<T> x, Option<T> y)
        {
            return x.Equals(y);
        }

        public static bool operator !=(Option<T> x, Option<T> y)
        {
            return !x.Equals(y);
        }

        public override string ToString()
        {
            return HasValue ? "Some(" + _value + ")" : "None";
        }
    }

    /// <summary>
    /// The absent value of no particular type (<see cref="Option.None"/>); it converts to any Option&lt;T&gt;.
    /// </summary>
    public struct OptionNone
    {
    }

    /// <summary>
    /// Factory methods. They sit in a base class so that <see cref="Option"/> can hold the typeless
    /// field <c>None</c> beside the generic method <c>None&lt;T&gt;()</c>.
    /// </summary>
    public abstract class OptionFactory
    {
        internal OptionFactory()
        {
        }

        public static Option<T> Create<T>(T value)
        {
            return new Option<T>(value);
        }

        public static Option<T> None<T>()
        {
            return default(Option<T>);
        }
    }

    public sealed class Option : OptionFactory
    {
        private Option()
        {
        }

        public static readonly OptionNone None = default(OptionNone);
    }

    public static class OptionExtensions
    {
        /// <summary>
        /// The form of <see cref="Option{T}.ValueOr"/> that callers write with a type argument.
        /// </summary>
        public static T ValueOr<T>(this Option<T> option, T fallback)
        {
            return option.ValueOr(fallback);
        }
    }
}
