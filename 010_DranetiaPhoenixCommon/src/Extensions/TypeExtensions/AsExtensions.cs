namespace Dranetia.Phoenix.Common.Extensions.TypeExtensions
{
    /// <summary>
    /// Conversions of untyped values.
    /// </summary>
    public static class AsExtensions
    {
        /// <summary>The value as a <typeparamref name="T"/>, or <paramref name="defaultValue"/> when it is not one.</summary>
        public static T As<T>(this object value, T defaultValue = default(T))
        {
            return value is T typed ? typed : defaultValue;
        }
    }
}
