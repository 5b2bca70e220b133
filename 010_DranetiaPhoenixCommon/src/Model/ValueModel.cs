namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// A value with the text shown for it in lists and combo boxes (ToString gives the text).
    /// </summary>
    public class ValueModel<T>
    {
        public ValueModel(T value, string displayName)
        {
            Value = value;
            DisplayName = displayName;
        }

        public T Value { get; }

        public string DisplayName { get; }

        public override string ToString() => DisplayName;
    }
}
