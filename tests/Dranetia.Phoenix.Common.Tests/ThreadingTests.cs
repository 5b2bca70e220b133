using System;
using System.Threading;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Threading;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class ThreadingTests
    {
        [Fact]
        public async Task AsyncGateLetsOneWaiterThroughPerOpening()
        {
            using (var gate = new AsyncGate(false))
            {
                await Assert.ThrowsAsync<TimeoutException>(() => gate.WaitForGateToOpen(TimeSpan.FromMilliseconds(50)));

                gate.OpenGate();
                await gate.WaitForGateToOpen(TimeSpan.FromSeconds(5));
                await Assert.ThrowsAsync<TimeoutException>(() => gate.WaitForGateToOpen(TimeSpan.FromMilliseconds(50)));
            }
        }

        [Fact]
        public async Task CancellationGateCancelsTheHolderWhenANewWaiterArrives()
        {
            using (var gate = new CancellationGate(true))
            {
                CancellationToken first = await gate.WaitForGateToOpen(TimeSpan.FromSeconds(5));
                Task<CancellationToken> second = gate.WaitForGateToOpen(TimeSpan.FromSeconds(5));

                Assert.True(first.IsCancellationRequested);
                Assert.False(second.IsCompleted);

                gate.OpenGate();
                CancellationToken secondToken = await second;
                Assert.False(secondToken.IsCancellationRequested);
            }
        }
    }
}
