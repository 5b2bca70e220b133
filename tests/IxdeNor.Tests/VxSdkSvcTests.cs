/*
 * Exercises the VxSdk service against the server that VxServer seeds before each test: login, the
 * query for active PelnoNix events, live event delivery and acknowledgment, and stored client
 * data. Each test seeds its own events, builds a fresh service with VxServer.NewService and logs
 * in through the Login helper.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxdeNor.Services.VxSdk.Types;
using Xunit;

namespace IxdeNor.Tests
{
    public class VxSdkSvcTests
    {
        /// <summary>
        /// Uses the valid VxServer credentials unless a test passes another password.
        /// </summary>
        private static VxInfo Login(string password = VxServer.Password) =>
            new VxInfo { Host = "127.0.0.1", Username = VxServer.User, Password = password };

        [Fact]
        public async Task ActiveEventsAreThePelnoNixOnesWaitingForAck()
        {
            var now = DateTime.UtcNow;
            VxServer.Seed(new[]
            {
                VxServer.Event("needed", "pelnonix/intrusion", "AckNeeded", now.AddMinutes(-5)),
                VxServer.Event("silenced", "pelnonix/loitering", "Silenced", now.AddMinutes(-4)),
                VxServer.Event("acked", "pelnonix/intrusion", "Acked", now.AddMinutes(-3)),
                VxServer.Event("other", "external/door", "AckNeeded", now.AddMinutes(-2))
            });
            var vxSdk = VxServer.NewService();

            await vxSdk.Login(Login());
            var events = (await vxSdk.GetActivePelnoNixEvents()).ToList();

            Assert.True(vxSdk.IsLoggedIn);
            // Only pelnonix situation types in the AckNeeded or Silenced state count as active.
            // "acked" is left out by its state and "other" by its type.
            Assert.Equal(new[] { "needed", "silenced" }, events.Select(e => e.Id).OrderBy(id => id));
            var needed = events.Single(e => e.Id == "needed");
            Assert.True(needed.AckRequired);
            // These expected values come from what VxServer.Event puts on each seeded event.
            Assert.Equal("cam-1", needed.DataSourceId);
            Assert.Equal(9, needed.RealSeverity);
        }

        [Fact]
        public async Task WrongPasswordLeavesTheServiceLoggedOut()
        {
            VxServer.Seed(new[] { VxServer.Event("needed", "pelnonix/intrusion", "AckNeeded", DateTime.UtcNow) });
            var vxSdk = VxServer.NewService();

            // A refused login is expected not to throw. The service stays logged out, and its
            // queries return nothing.
            await vxSdk.Login(Login("wrong"));

            Assert.False(vxSdk.IsLoggedIn);
            Assert.Empty(await vxSdk.GetActivePelnoNixEvents());
        }

        [Fact]
        public async Task InjectedEventArrivesLiveAndLeavesWhenAcknowledged()
        {
            VxServer.Seed(new object[0]);
            var vxSdk = VxServer.NewService();
            await vxSdk.Login(Login());
            var received = new ConcurrentQueue<IVxEvent>();
            vxSdk.PelnoNixVxEvent += (s, e) => received.Enqueue(e);
            await vxSdk.SubscribeToPelnoNixVxEvents();

            var box = new Types.BoundingBox { Left = 0.1, Top = 0.2, Right = 0.3, Bottom = 0.4 };
            var boxJson = Newtonsoft.Json.JsonConvert.SerializeObject(box);
            var newEvent = new VxNewEvent { SituationType = "pelnonix/intrusion", Time = DateTime.UtcNow, SourceDeviceId = "dev-1", GeneratorDeviceId = "gen-1" };
            newEvent.Properties.Add(new KeyValuePair<string, string>(Const.DataSourceIdKey, "cam-1"));
            // The box is stored as base64 of its JSON, and the live event's BoundingBox64 must
            // decode back to that same JSON.
            newEvent.Properties.Add(new KeyValuePair<string, string>(Const.BoundingBoxKey, Types.Utils.I.ToBase64(boxJson)));
            // A non-PelnoNix event goes in first; the live handler should receive only the
            // PelnoNix one, which the count of one below checks.
            await vxSdk.InjectEvent(new VxNewEvent { SituationType = "external/door", Time = DateTime.UtcNow });
            await vxSdk.InjectEvent(newEvent);

            Assert.True(await VxServer.Eventually(() => received.Count == 1));
            received.TryDequeue(out var live);
            Assert.Equal("pelnonix/intrusion", live.EventType);
            Assert.True(live.AckRequired);
            Assert.Equal(boxJson, Types.Utils.I.FromBase64(live.BoundingBox64));
            Assert.Contains(await vxSdk.GetActivePelnoNixEvents(), e => e.Id == live.Id);

            Assert.True(await live.Ack());

            // After acknowledgment, another live event for the same id is expected with
            // AckRequired false, and the active list should be empty.
            Assert.True(await VxServer.Eventually(() => received.Any(e => e.Id == live.Id && !e.AckRequired)));
            Assert.Empty(await vxSdk.GetActivePelnoNixEvents());
        }

        [Fact]
        public async Task SavedDataIsReadBackAndOverwritten()
        {
            VxServer.Seed(new object[0]);
            var vxSdk = VxServer.NewService();
            await vxSdk.Login(Login());

            await vxSdk.SaveData("client-type", new Dictionary<string, int> { ["Width"] = 300 });
            // The second save for the same client type should replace the first, so 350 is read
            // back.
            await vxSdk.SaveData("client-type", new Dictionary<string, int> { ["Width"] = 350 });

            var data = await vxSdk.GetData<Dictionary<string, int>>("client-type");
            Assert.Equal(350, data["Width"]);
            // A client type with nothing saved reads back as null.
            Assert.Null(await vxSdk.GetData<Dictionary<string, int>>("other-client"));
        }
    }
}
