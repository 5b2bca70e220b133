/*
 * Comparison operators for filter expressions; ToOpString maps each one to its query token, for
 * example Like to "likei".
 */
namespace Dranetia.Serenity.Filter
{
    /// <summary>
    /// Expression operations enumeration
    /// </summary>
    public enum ExpressionOp
    {
        Equal = 0,
        Like = 1,
        NotEqual = 2,
        GreaterThan = 3,
        GreaterThanOrEqual = 4,
        LessThan = 5,
        LessThanOrEqual = 6
    }
}
