using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Serenity.Filter
{
    /// <summary>
    /// Represents a binary expression used in filtering.
    /// </summary>
    public class BinaryExpression : QueryExpression
    {
        /// <summary>
        /// An operator outside the enum makes ToString throw.
        /// </summary>
        public ExpressionOp Op { get; set; }

        /// <summary>
        /// Holds one or more values compared against the fields. They are rendered comma-separated.
        /// </summary>
        public List<string> Values { get; } = new List<string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryExpression"/> class.
        /// </summary>
        public BinaryExpression() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryExpression"/> class.
        /// </summary>
        /// <param name="field">filter field</param>
        /// <param name="op">filter operation</param>
        /// <param name="values">parameters</param>
        public BinaryExpression(string field, ExpressionOp op, params string[] values)
        {
            // Values is a params array, so a call with no values leaves the list empty.
            Fields.Add(field);
            Op = op;
            Values.AddRange(values);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryExpression"/> class.
        /// </summary>
        /// <param name="field">filter field</param>
        /// <param name="op">filter operation</param>
        /// <param name="values">list of values</param>
        public BinaryExpression(string field, ExpressionOp op, IEnumerable<string> values) :
            this(field, op, values.ToArray())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryExpression"/> class.
        /// </summary>
        /// <param name="fields">list of fields</param>
        /// <param name="op">filter operation</param>
        /// <param name="values">list of values</param>
        public BinaryExpression(IEnumerable<string> fields, ExpressionOp op, IEnumerable<string> values)
        {
            Fields.AddRange(fields);
            Op = op;
            Values.AddRange(values);
        }

        /// <summary>
        /// Returns the string representation of the <see cref="BinaryExpression"/>.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Unlike UnaryExpression, an expression with no fields still renders, as "( eq ...)".
            var fields = GetFieldString();

            var op = Op.ToOpString();

            // Each value is wrapped in single quotes, with any quote inside it doubled so that
            // it stays within the literal.
            var values = string.Join(",", Values.Select(v => $"'{v?.Replace("'", "''")}'"));

            // Example: fields a,b, op Equal, values 1,2 give "(a,b eq '1','2')".
            return $"({fields} {op} {values})";
        }
    }
}
