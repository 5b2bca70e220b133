using System;
using System.Linq.Expressions;
using System.Reflection;
using Dranetia.Phoenix.Common.Diagnostics;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Factory for creating specialized (compiled) expression-a-lizers at run time.
    /// </summary>
    public static class ExpressionFactory
    {
        /// <summary>
        /// The default binding flags for the conventional data model
        /// </summary>
        public const BindingFlags DEFAULT_BINDING_FLAGS = BindingFlags.DeclaredOnly |
                                                          BindingFlags.Instance |
                                                          BindingFlags.Static |
                                                          BindingFlags.Public |
                                                          BindingFlags.NonPublic;

        /// <summary>
        /// Creates an <see cref="Accessor{TSource,TMember}" /> to read/write to a compiled delegate for <paramref name="fieldName" />.
        /// </summary>
        /// <typeparam name="TSource">The type of the source.</typeparam>
        /// <typeparam name="T"></typeparam>
        /// <param name="fieldName">The field name.</param>
        /// <returns>Accessor&lt;TSource, TMember&gt;.</returns>
        public static Accessor<TSource, T> CreateFieldAccessor<TSource, T>(string fieldName)
        {
            // DeclaredOnly means fields inherited from a base type are not found. A missing field
            // returns Accessor.Empty instead of throwing.
            FieldInfo field = typeof(TSource).GetField(fieldName, DEFAULT_BINDING_FLAGS);
            return field != null ? CreateAccessor<TSource, T>(field) : Accessor<TSource, T>.Empty;
        }

        /// <summary>
        /// Creates the accessor.
        /// </summary>
        /// <typeparam name="TSource">The type of the source.</typeparam>
        /// <typeparam name="T"></typeparam>
        /// <param name="fieldInfo">The field info.</param>
        /// <returns>Accessor&lt;TSource, TMember&gt;.</returns>
        public static Accessor<TSource, T> CreateAccessor<TSource, T>(FieldInfo fieldInfo)
        {
            Verify.NotNull(fieldInfo, nameof(fieldInfo));
            var getter = CreateFieldGetter<TSource, T>(fieldInfo);
            // A readonly field gets a null setter, so the accessor can read the field but not
            // write it.
            var setter = !fieldInfo.IsInitOnly ? CreateFieldSetter<TSource, T>(fieldInfo) : null;
            return new Accessor<TSource, T>(fieldInfo.Name, getter, setter);
        }

        /// <summary>
        /// Returns a field getter that simply accesses the field in question.
        /// </summary>
        /// <typeparam name="TSource">The type of the source.</typeparam>
        /// <typeparam name="T">An object that uses the getter delegate to return a value.</typeparam>
        /// <param name="fieldInfo"></param>
        /// <returns>Func&lt;TSource, T&gt;.</returns>
        public static Func<TSource, T> CreateFieldGetter<TSource, T>(FieldInfo fieldInfo)
        {
            // The source parameter is declared even for a static field, so the delegate still
            // matches Func<TSource, T>. For a static field the argument is ignored.
            ParameterExpression source = Expression.Parameter(typeof(TSource), "source");

            // Create actual get field expression
            var instance = fieldInfo.IsStatic ? null : source;
            // A null instance makes this a static field access. For an instance field, TSource
            // must be the declaring type or derive from it, or Expression.Field throws.
            var field = Expression.Field(instance, fieldInfo);
            // Compile is costly, so the delegate is built once here and should be reused. The
            // field type must be assignable to T or Expression.Lambda throws.
            return Expression.Lambda<Func<TSource, T>>(field, source).Compile();
        }

        /// <summary>
        /// Creates the field setter.
        /// </summary>
        /// <typeparam name="TTarget">The type of the target.</typeparam>
        /// <typeparam name="T">The type of the t.</typeparam>
        /// <param name="fieldInfo">The field info.</param>
        /// <returns>Action&lt;TTarget, T&gt;.</returns>
        public static Action<TTarget, T> CreateFieldSetter<TTarget, T>(FieldInfo fieldInfo)
        {
            // The type is used only to name the field in the warning below.
            Type sourceType = fieldInfo.SourceType();

            // Repeats the readonly check from CreateAccessor, so direct callers get null instead
            // of an assignment to a readonly field.
            if (fieldInfo.IsInitOnly)
            {
                Log.WarnFormat2("Field [{0}.{1}] is read only: ", sourceType.Name, fieldInfo.Name);
                return null;
            }

            // Create Lambda Arg 0
            ParameterExpression target = Expression.Parameter(typeof(TTarget), "target");
            // Create Lambda Arg 1
            ParameterExpression value = Expression.Parameter(typeof(T), "value");

            // Create the expression to access the field
            MemberExpression getField;
            // Are we setting a static field or an instance member
            if (fieldInfo.IsStatic)
            {
                // For a static field the target argument is never read, so callers may pass
                // default.
                getField = Expression.Field(null, fieldInfo);
            }
            else
            {
                getField = Expression.Field(target, fieldInfo);
            }

            // Create assignment Exp
            BinaryExpression assignExp = Expression.Assign(getField, value);
            // Expression.Assign requires T to be assignable to the field type.
            return Expression.Lambda<Action<TTarget, T>>(assignExp, target, value).Compile();
        }

        /// <summary>
        /// Returns the type of the source object that the <paramref name="memberInfo" /> is a member of.
        /// </summary>
        /// <param name="memberInfo">The memberInfo.</param>
        /// <returns>Type.</returns>
        private static Type SourceType(this MemberInfo memberInfo)
        {
            // Falls back from declaring type to reflected type to object, so the log message
            // always has a type name.
            return memberInfo.DeclaringType ?? memberInfo.ReflectedType ?? typeof(object);
        }
    }
}
