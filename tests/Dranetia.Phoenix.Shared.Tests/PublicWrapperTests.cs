using System;
using System.Threading.Tasks;
using Dranetia.Phoenix.Shared.PublicWrappers;
using Xunit;

namespace Dranetia.Phoenix.Shared.Tests
{
    /// <summary>
    /// The wrappers a third-party caller uses: log in with a user and password, then receive the server's events.
    /// </summary>
    public class PublicWrapperTests : TestsOnMono
    {
        [Fact]
        public async Task ALoggedInCallerReceivesTheServersEvents()
        {
            using (var server = new StandInServer())
            using (var access = new SerenityAccessWrapper())
            {
                Assert.False(await access.Authenticate("127.0.0.1", "admin", "wrong", server.Port, false));
                Assert.True(await access.Authenticate("127.0.0.1", "admin", "admin-pass", server.Port, false));
                Assert.Equal("admin", access.SecurityManager.SerUser.Name);

                using (var events = new EventClientWrapper(access))
                {
                    var connected = new TaskCompletionSource<bool>();
                    var received = new TaskCompletionSource<string>();
                    events.OnConnectionEstablished += (sender, e) => connected.TrySetResult(true);
                    events.OnEventRecevied += (sender, e) => received.TrySetResult(e.SerEvent.ID);

                    events.CreateWebSocketForEvents(false, true);
                    Assert.Same(connected.Task, await Task.WhenAny(connected.Task, Task.Delay(TimeSpan.FromSeconds(10))));
                    for (var i = 0; i < 10 && !received.Task.IsCompleted; i++)
                    {
                        await server.PostEventAsync($"{{\"id\":\"e-push-{i}\",\"situation_type\":\"system/device_offline\",\"severity\":3,\"ack_state\":\"ack_needed\",\"time\":\"2024-03-01T10:00:00.000Z\"}}");
                        await Task.WhenAny(received.Task, Task.Delay(TimeSpan.FromSeconds(1)));
                    }

                    Assert.StartsWith("e-push-", received.Task.Result);
                }
            }
        }
    }
}
