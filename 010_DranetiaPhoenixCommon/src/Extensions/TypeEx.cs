using System;
using System.Runtime.CompilerServices;

namespace Dranetia.Phoenix.Common.Extensions
{
    /// <summary>
    /// A collection of extensions methods to <see cref="Type"/> and <see cref="Object"/>
    /// for walking inheritence chain and getting corresponding
    /// structural and nominal value type information.
    /// </summary>
    public static class TypeEx
    {
        /// <summary>
        /// Returns true if and only if the given instance of type <paramref name="thisType" />
        /// is subclassed from the parameterized type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="thisType"></param>
        /// <returns></returns>
        public static bool IsA<T>(this Type thisType)
        {
            return thisType.IsA(typeof(T));
        }

        /// <summary>
        /// Returns true if and only if the given instance of type <paramref name="thisType"/>
        /// is subclassed from the given <paramref name="compareType"/>.
        /// </summary>
        /// <param name="thisType"></param>
        /// <param name="compareType"></param>
        /// <returns></returns>
        public static bool IsA(this Type thisType, Type compareType)
        {
            // The equality check short-circuits the common case of identical types before
            // IsAssignableFrom runs; a null thisType throws on a non-null compareType.
            if (thisType == compareType)
            {
                return true;
            }
            // IsAssignableFrom also holds for implemented interfaces, so this is not limited to
            // subclassing.
            return compareType.IsAssignableFrom(thisType);
        }

        /// <summary>
        /// Returns true if and only if the type of the given instance <paramref name="obj"/>
        /// is subclassed from the parameterized type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsA<T>(this object obj)
        {
            return obj != null && obj.GetType().IsA<T>();
        }

        /// <summary>
        /// Returns true if and only if type of the given instance <paramref name="obj"/>
        /// is subclassed from the given <paramref name="compareType"/>.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="compareType"></param>
        /// <returns></returns>
        public static bool IsA(this object obj, Type compareType)
        {
            return obj != null && compareType != null && obj.GetType().IsA(compareType);
        }

        /// <summary>
        /// Returns true if and only if the given instance of type <paramref name="thisType"/>
        /// is not subclassed from the parameterized type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="thisType"></param>
        /// <returns></returns>
        public static bool IsNotA<T>(this Type thisType)
        {
            // A null type returns false, so IsNotA is not the plain negation of IsA.
            return thisType != null && !thisType.IsA<T>();
        }

        /// <summary>
        /// Returns true if and only if the given instance of type <paramref name="thisType"/>
        /// is not subclassed from the given <paramref name="compareType"/>.
        /// </summary>
        /// <param name="thisType"></param>
        /// <param name="compareType"></param>
        /// <returns></returns>
        public static bool IsNotA(this Type thisType, Type compareType)
        {
            // A null compareType makes IsAssignableFrom throw unless thisType is null too.
            return !thisType.IsA(compareType);
        }

        /// <summary>
        /// Returns true if and only if the type of the given instance <paramref name="obj"/>
        /// is not subclassed from the parameterized type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsNotA<T>(this object obj)
        {
            // A null obj gives false for both IsA and IsNotA.
            return obj != null && !obj.IsA<T>();
        }

        /// <summary>
        /// Returns true if and only if type of the given instance <paramref name="obj"/>
        /// is not subclassed from the given <paramref name="compareType"/> instance.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="compareType"></param>
        /// <returns></returns>
        public static bool IsNotA(this object obj, Type compareType)
        {
            return obj != null && compareType != null && !obj.IsA(compareType);
        }

        /// <summary>
        /// Returns string that represents the object if the object is not null.
        /// Returns Null value (passed in as parameter does not have method call implicitly) if not null
        /// or <see cref="String.Empty"/> if <paramref name="nullValue"/> is null.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="nullValue"></param>
        /// <returns></returns>
        public static string AsString(this object value, string nullValue = null)
        {
            // A string is returned as is; otherwise ToString is called; null maps to nullValue, or
            // to the empty string when nullValue is null.
            return value == null ? nullValue ?? String.Empty : (value as string ?? value.ToString());
        }

        /// <summary>
        /// Returns true if and only if the given instance of type <paramref name="type" />
        /// is a <see cref="String"/>.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsString(this Type type)
        {
            return type.IsTypeOf<String>();
        }

        /// <summary>
        /// Returns true if and only if the given instance of type <paramref name="thisType"/>
        /// is exactly the same type as <paramref name="comparedType"/>.
        /// </summary>
        /// <param name="thisType"></param>
        /// <param name="comparedType"></param>
        /// <returns></returns>
        public static bool IsTypeOf(this Type thisType, Type comparedType)
        {
            return thisType != null && thisType == comparedType;
        }

        /// <summary>
        /// Returns true if and only if the given instance of type <paramref name="thisType"/>
        /// is exactly <typeparamref name="T"/>; false if the types are not equal or null.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="thisType"></param>
        /// <returns></returns>
        public static bool IsTypeOf<T>(this Type thisType)
        {
            return thisType.IsTypeOf(typeof(T));
        }

        /// <summary>
        /// Returns true if and only if the type of the given instance <paramref name="obj"/>
        /// is exactly the same type as <typeparamref name="T"/>.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsTypeOf<T>(this object obj)
        {
            // A null obj throws a NullReferenceException here, unlike IsA.
            return obj.GetType().IsTypeOf<T>();
        }

        /// <summary>
        /// Returns true if and only if the type of the given instance <paramref name="obj"/>
        /// is exactly the same type as the given <paramref name="type"/> instance.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsTypeOf(this object obj, Type type)
        {
            // A null obj throws a NullReferenceException here.
            return type == obj.GetType();
        }
    }
}
