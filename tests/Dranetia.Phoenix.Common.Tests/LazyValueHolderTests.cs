using System;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Collections;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class LazyValueHolderTests
    {
        [Fact]
        public async Task AsyncValueOfAFailedFactoryFailsWithItsError()
        {
            // The factory throws. Value then gives null and the error goes to the handler, while
            // AsyncValue fails with the factory's exception.
            var holder = new LazyValueHolder<string>(() => throw new InvalidOperationException("no value"), ex => { });
            Assert.Null(holder.Value);

            await Assert.ThrowsAsync<InvalidOperationException>(() => holder.AsyncValue);
        }
    }
}
