/*
 * Checks that a WebSocketManager that is re-enabled while its first request for an event notifier
 * is still pending sends a second request. A RealProxy acts as the ISerSystem. It counts calls to
 * GetSerEventNotifierAsync and answers them with a task that never completes. Every other call
 * through the proxy returns null.
 */
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading.Tasks;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Transport;
using Xunit;

namespace Dranetia.Serenity.Tests
{
    public class WebSocketManagerTests
    {
        [Fact]
        public void ReenablingWhileTheNotifierRequestHangsAsksAgain()
        {
            var system = new HangingSystem();
            using (var manager = new WebSocketManager((ISerSystem)system.GetTransparentProxy(), new IWebSocketManagerCallbacks[0], new HashSet<string> { "system/heartbeat" }))
            {
                // Enable, disable, enable: the first request never finishes, so the second enable
                // is expected to ask again, for two requests in all.
                manager.Enabled = true;
                manager.Enabled = false;
                manager.Enabled = true;

                Assert.Equal(2, system.NotifierRequests);
            }
        }

        /// <summary>
        /// A system whose notifier requests never answer.
        /// </summary>
        private class HangingSystem : RealProxy
        {
            public HangingSystem() : base(typeof(ISerSystem)) { }

            public int NotifierRequests { get; private set; }

            /// <summary>
            /// Every interface call on the transparent proxy arrives here as a message.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                if (call.MethodName == nameof(ISerSystem.GetSerEventNotifierAsync))
                {
                    NotifierRequests++;
                    // A TaskCompletionSource that is never completed gives a task that stays
                    // pending forever.
                    result = new TaskCompletionSource<ISerEventNotifier>().Task;
                }

                // Returns the result with no out arguments, under the caller's call context.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
