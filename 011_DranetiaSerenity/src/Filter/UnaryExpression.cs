using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Serenity.Filter
{
    /// <summary>
    /// Represents a unary expression for filtering.
    /// </summary>
    public class UnaryExpression : QueryExpression
    {
        /// <summary>
        /// Any value other than Exists renders as "nexists".
        /// </summary>
        public UnaryExpressionType UnaryExpressionType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnaryExpression"/> class.
        /// </summary>
        public UnaryExpression() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnaryExpression"/> class.
        /// </summary>
        /// <param name="field">filter field</param>
        /// <param name="expressionType">filter operation</param>
        public UnaryExpression(string field, UnaryExpressionType expressionType)
        {
            Fields.Add(field);
            UnaryExpressionType = expressionType;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnaryExpression"/> class.
        /// </summary>
        /// <param name="fields">filter fields</param>
        /// <param name="expressionType">filter operation</param>
        public UnaryExpression(IEnumerable<string> fields, UnaryExpressionType expressionType)
        {
            Fields.AddRange(fields);
            UnaryExpressionType = expressionType;
        }

        /// <summary>
        /// Returns the string representation of the <see cref="UnaryExpression"/>.
        /// </summary>
        public override string ToString()
        {
            // With no fields, renders nothing rather than an invalid "( exists)".
            if (!Fields.Any()) return string.Empty;

            var fields = GetFieldString();

            var operation = UnaryExpressionType == UnaryExpressionType.Exists ? "exists" : "nexists";

            // Example: fields a,b with Exists gives "(a,b exists)".
            return $"({fields} {operation})";
        }
    }
}
