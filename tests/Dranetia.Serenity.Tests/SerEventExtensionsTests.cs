/*
 * Checks that TryGetRequestId returns false for a newly constructed event that carries no request
 * id.
 */
using Dranetia.Serenity.Resources;
using Dranetia.Serenity.Utils;
using Xunit;

namespace Dranetia.Serenity.Tests
{
    public class SerEventExtensionsTests
    {
        [Fact]
        public void AnEventWithoutARequestIdHasNone()
        {
            Assert.False(new SerEvent().TryGetRequestId(out _));
        }
    }
}
