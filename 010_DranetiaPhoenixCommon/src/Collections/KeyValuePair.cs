namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Creates key/value pairs with the types inferred (.NET Framework has no
    /// KeyValuePair.Create).
    /// </summary>
    public static class KeyValuePair
    {
        public static System.Collections.Generic.KeyValuePair<TKey, TValue> Create<TKey, TValue>(TKey key, TValue value)
        {
            return new System.Collections.Generic.KeyValuePair<TKey, TValue>(key, value);
        }
    }
}
