using System.Collections.Generic;
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Filter
{
    /// <summary>
    /// AdvancedQuery object used to create advanced filters
    /// to pass to Serenity for proper filtering.
    /// </summary>
    public class AdvancedQuery
    {
        #region Properties / Data

        /// <summary>
        /// The connectives are inserted between expressions with no spaces, e.g. "(a eq '1')and(b
        /// exists)".
        /// </summary>
        private const string AND = "and";
        private const string OR = "or";

        // Query represents the actual filter string to pass to Serenity
        private string _query = string.Empty;

        #endregion // Properties / Data



        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public AdvancedQuery()
        {           
        }

        /// <summary>
        /// Constructor for creating a query from the specified expression.
        /// </summary>
        /// <param name="expression">expression to start the query with</param>
        public AdvancedQuery(QueryExpression expression)
        {
            // Throws on a null expression. An empty unary expression leaves the query empty.
            _query = expression.ToString();
        }

        /// <summary>
        /// Constructor for creating a query that evaluates the
        /// expression against the specified field and value.
        /// </summary>
        /// <param name="field">field to test against</param>
        /// <param name="op">operation</param>
        /// <param name="value">value to compare to field</param>
        public AdvancedQuery(string field, ExpressionOp op, string value)
            : this(new BinaryExpression(field, op, value))
        {
        }

        /// <summary>
        /// Constructor for creating a query that evaluates the
        /// unary expression against the specified field.
        /// </summary>
        /// <param name="field">field to test against</param>
        /// <param name="unaryType">unary expression type</param>
        public AdvancedQuery(string field, UnaryExpressionType unaryType)
            : this(new UnaryExpression(field, unaryType))
        {
        }

        #endregion // Constructors


        #region Public Methods

        /// <summary>
        /// Adds a binary expression in the form of (field {op} value) 
        /// to the query, joined with "and". If the expression is true Serenity will return
        /// the specified field in the query results.
        /// </summary>
        /// <param name="field">field</param>
        /// <param name="op">operation</param>
        /// <param name="value">value to compare</param>
        public AdvancedQuery And(string field, ExpressionOp op, string value)
        {
            // Returns this so calls can be chained.
            AddBinaryExpression(AND, field, op, value);
            return this;
        }

        /// <summary>
        /// Adds unary expression in form of (field exists) to the query, joined with "and". If the
        /// expression is true Serenity will return the specified field in the
        /// query results.
        /// </summary>
        /// <param name="field">field</param>
        /// <param name="unaryType">unary expression type</param>
        public AdvancedQuery And(string field, UnaryExpressionType unaryType)
        {
            AddUnaryExpression(AND, field, unaryType);
            return this;
        }

        /// <summary>
        /// Joins any prebuilt expression, including a multi-field one, with "and".
        /// </summary>
        public AdvancedQuery And(QueryExpression expression)
        {
            // No grouping is added, so a mixed chain such as A.And(B).Or(C) is sent flat and
            // precedence is left to the server.
            AddExpression(AND, expression);
            return this;
        }

        #region Or

        /// <summary>
        /// Adds a binary expression in the form of (field {op} value) 
        /// to the query, joined with "or". If the expression is true Serenity will return
        /// the specified field in the query results.
        /// </summary>
        /// <param name="field">field</param>
        /// <param name="op">operation</param>
        /// <param name="value">value to compare</param>
        public AdvancedQuery Or(string field, ExpressionOp op, string value)
        {
            AddBinaryExpression(OR, field, op, value);
            return this;
        }

        /// <summary>
        /// Adds unary expression in form of (field exists) to the query, joined with "or". If the
        /// expression is true Serenity will return the specified field in the
        /// query results.
        /// </summary>
        /// <param name="field">field</param>
        /// <param name="unaryType">unary expression type</param>
        public AdvancedQuery Or(string field, UnaryExpressionType unaryType)
        {
            AddUnaryExpression(OR, field, unaryType);
            return this;
        }

        /// <summary>
        /// Joins a prebuilt expression with "or".
        /// </summary>
        public AdvancedQuery Or(QueryExpression expression)
        {
            AddExpression(OR, expression);
            return this;
        }

        #endregion // Or

        /// <summary>
        /// Returns the query as request parameters that Serenity can properly
        /// process as an advanced filter.
        /// </summary>
        /// <returns>parameters holding the serialized query</returns>
        public Dictionary<string, string> ToParamsDictionary()
        {
            // Always a single entry under the advanced-filter key. The value is an empty string if
            // nothing was added.
            return new Dictionary<string, string>() { { SerConstants.ADVANCED_FILTER, _query } };
        }

        /// <summary>
        /// Returns a serialized version of the object
        /// </summary>
        /// <returns>serialized query</returns>
        public override string ToString()
        {
            return _query;
        }

        #endregion // Public Methods


        #region Private/Protected Methods


        private void AddBinaryExpression(string connective, string field, ExpressionOp op, string value)
        {
            var expression = new BinaryExpression(field, op, value);
            AddExpression(connective, expression);
        }

        private void AddUnaryExpression(string connective, string field, UnaryExpressionType unaryType)
        {
            var expression = new UnaryExpression(field, unaryType);
            AddExpression(connective, expression);
        }

        /// <summary>
        /// The first expression is added without a connective. If it rendered empty, such as a
        /// field-less unary, the next one also starts without a connective.
        /// </summary>
        private void AddExpression(string connective, QueryExpression expression)
        {
            // A whitespace-only query counts as empty and is replaced.
            if (System.String.IsNullOrWhiteSpace(_query))
                _query = expression.ToString();
            else
                _query += string.Format("{0}{1}",connective,expression);
        }

        #endregion // Private/Protected Methods
    }
}
