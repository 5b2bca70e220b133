using System.Collections.Generic;

namespace Dranetia.Serenity.Filter
{
    /// <summary>
    /// Base class for all query expressions.
    /// </summary>
    public abstract class QueryExpression
    {
        /// <summary>
        /// Fields are rendered comma-separated; the order of the list is kept.
        /// </summary>
        public List<string> Fields { get; } = new List<string>();

        /// <summary>
        /// Returns a string representation of <see cref="Fields"/>.
        /// </summary>
        /// <returns></returns>
        protected string GetFieldString()
        {
            // An empty list gives an empty string.
            return string.Join(",", Fields);
        }
    }
}
