using System;
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Names of objects used as keys, and comparers of <see cref="INameKey"/> items by name.
    /// </summary>
    public static class NameKey
    {
        /// <summary>
        /// The name of a value: an <see cref="INameKey"/> gives its Name, a type its name, a string
        /// itself, anything else its text; null gives null.
        /// </summary>
        public static string ToName(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case string name:
                    return name;
                case INameKey nameKey:
                    return nameKey.Name;
                case Type type:
                    return type.Name;
                default:
                    return value.ToString();
            }
        }

        public static IEqualityComparer<T> OrdinalComparer<T>() where T : INameKey
        {
            return new NameKeyComparer<T>(StringComparer.Ordinal);
        }

        public static IComparer<T> ComparerIgnoreCase<T>() where T : INameKey
        {
            return new NameKeyComparer<T>(StringComparer.OrdinalIgnoreCase);
        }
    }

    /// <summary>Compares <see cref="INameKey"/> items by their names.</summary>
    public class NameKeyComparer<T> : IComparer<T>, IEqualityComparer<T> where T : INameKey
    {
        private readonly StringComparer _nameComparer;

        public NameKeyComparer(StringComparer nameComparer = null)
        {
            _nameComparer = nameComparer ?? StringComparer.Ordinal;
        }

        public int Compare(T x, T y) => _nameComparer.Compare(x?.Name, y?.Name);

        public bool Equals(T x, T y) => _nameComparer.Equals(x?.Name, y?.Name);

        public int GetHashCode(T obj) => obj?.Name == null ? 0 : _nameComparer.GetHashCode(obj.Name);
    }
}
