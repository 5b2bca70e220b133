/*
 * Checks that a filter expression doubles a single quote inside a value, so O'Brien stays within
 * its own quoted literal.
 */
using Dranetia.Serenity.Filter;
using Xunit;

namespace Dranetia.Serenity.Tests
{
    public class BinaryExpressionTests
    {
        [Fact]
        public void AQuoteInAValueStaysInsideItsLiteral()
        {
            var expression = new BinaryExpression("name", ExpressionOp.Equal, "O'Brien", "Lobby");

            Assert.Equal("(name eq 'O''Brien','Lobby')", expression.ToString());
        }
    }
}
