/*
 * Tests LazyValueHolder when its value factory throws. Value then reads null, AsyncValue fails
 * with the factory's exception, and a later Set replaces the failed state. The second constructor
 * argument receives the error; here it does nothing with it.
 */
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
            var holder = new LazyValueHolder<string>(() => throw new InvalidOperationException("no value"), ex => { });
            Assert.Null(holder.Value);

            await Assert.ThrowsAsync<InvalidOperationException>(() => holder.AsyncValue);
        }

        [Fact]
        public void SetAfterAFailedFactoryMakesTheNewValueReadable()
        {
            var holder = new LazyValueHolder<string>(() => throw new InvalidOperationException("no value"), ex => { });
            Assert.Null(holder.Value);

            // Set returns true here and clears IsFaulted, so the set value is read back.
            Assert.True(holder.Set("set"));

            Assert.False(holder.IsFaulted);
            Assert.Equal("set", holder.Value);
        }
    }
}
