using System;

namespace Dranetia.Serenity.Filter
{
    /// <summary>
    /// Helper methods for serializing ExpressionOps for use
    /// within the SerenityClientLibrary
    /// </summary>
    internal static class ExpressionOpExtensions
    {
        /// <summary>
        /// Serializes the specified ExpressionOp to a string that
        /// is understood by the SerenityClient
        /// </summary>
        /// <param name="op">ExpressionOp to convert</param>
        /// <returns>serialized ExpressionOp</returns>
        public static string ToOpString(this ExpressionOp op)
        {
            // Tokens are the server's operators. Like maps to "likei".
            switch (op)
            {
                case ExpressionOp.Equal:
                    return "eq";
                case ExpressionOp.Like:
                    return "likei";
                case ExpressionOp.NotEqual:
                    return "ne";
                case ExpressionOp.GreaterThan:
                    return "gt";
                case ExpressionOp.GreaterThanOrEqual:
                    return "gte";
                case ExpressionOp.LessThan:
                    return "lt";
                case ExpressionOp.LessThanOrEqual:
                    return "lte";
                default:
                    // Thrown for any value that is cast into the enum but is not a named member.
                    throw new ArgumentOutOfRangeException("op", op, null);
            }
        }
    }
}
