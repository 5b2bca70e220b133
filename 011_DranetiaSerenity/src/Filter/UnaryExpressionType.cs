namespace Dranetia.Serenity.Filter
{
    /// <summary>
    /// Unary expression types
    /// </summary>
    public enum UnaryExpressionType
    {
        /// <summary>
        /// Exists becomes "exists"; any other value becomes "nexists".
        /// </summary>
        Exists = 0,
        NotExists = 1
    }
}
