using System;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Named getter and setter pair; the name is what lookups go by.
    /// </summary>
    public struct Accessor<TSource, T> : INameKey
    {
        /// <summary>
        /// Mutable static field; Empty has no delegates, so calling Get or Set on it throws
        /// NullReferenceException.
        /// </summary>
        public static Accessor<TSource, T> Empty = new Accessor<TSource, T>(nameof(Empty));

        /// <summary>
        ///     Gets a value.
        /// </summary>
        public readonly Func<TSource, T> Get;

        /// <summary>
        ///     Sets a value.
        /// </summary>
        public readonly Action<TSource, T> Set;

        /// <summary>
        ///     The name of the function.
        /// </summary>
        private readonly string _name;

        private Accessor(string name)
            : this(name, null, null)
        {
        }

        /// <summary>
        /// Create a new accessor
        /// </summary>
        /// <param name="name">Required for lookups</param>
        /// <param name="getter">Gets a value from a type</param>
        /// <param name="setter">Sets a value on a type</param>
        public Accessor(string name, Func<TSource,T> getter, Action<TSource, T> setter = null)
        {
            Get = getter;
            Set = setter;
            // A null name becomes the generic type name, so unnamed accessors of the same types
            // share one name.
            _name = name ?? typeof(Accessor<TSource,T>).Name;
        }

        public string Name
        {
            get { return _name; }
        }
    }

}
