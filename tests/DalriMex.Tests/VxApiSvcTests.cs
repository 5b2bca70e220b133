using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DalriMex;
using DalriMex.Extensions;
using DalriMex.Services.VxApi;
using DalriMex.Services.VxApi.Types;
using VxSdkNet;
using VxSdkNet.Results;
using VxSdkNet.StandIn;
using Xunit;

// One test class at a time: Mono 6.8 on arm64 now and then fails when several threads first load the services at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalriMex.Tests
{
    public class VxApiSvcTests
    {
        /// <summary>
        /// Matches the single user in System's JSON.
        /// </summary>
        private static readonly VxInfo Admin = new VxInfo { Host = "127.0.0.1", Port = 443, Username = "admin", Password = "secret" };

        /// <summary>
        /// licence and grace are spliced in unquoted, so callers pass JSON literals: a quoted date
        /// such as "\"2099-01-01T00:00:00Z\"" or null.
        /// </summary>
        private static ServerState System(string licence, string grace) => ServerState.FromJson(@"{
            ""Name"": ""Site"", ""LicenseExpirationTime"": " + licence + @", ""GraceLicenseExpirationTime"": " + grace + @",
            ""Users"": [ { ""Name"": ""admin"", ""Password"": ""secret"" } ],
            ""Devices"": [ { ""Id"": ""recorder-1"", ""Name"": ""Recorder"" } ],
            ""DataSources"": [ { ""Id"": ""cam-1"", ""Name"": ""Gate"", ""Type"": ""Camera"", ""HostDeviceId"": ""recorder-1"" } ] }");

        [Fact]
        public async Task LoginListsCamerasInjectsEventsAndFollowsTheConnection()
        {
            ServerState.Current = System("\"2099-01-01T00:00:00Z\"", "null");
            var svc = new VxApiSvc();
            await svc.LoginForever(Admin);
            // Login completion is polled for up to 10 seconds rather than assumed when
            // LoginForever returns.
            Assert.True(await new Func<bool>(() => svc.IsLoggedIn).WaitForTruth(TimeSpan.FromSeconds(10)));
            Assert.Equal("Gate", Assert.Single(svc.AllDataSources).Name);
            Assert.Equal("recorder-1", await svc.GetHostDeviceUuid("cam-1"));

            var observer = new VXSystem("127.0.0.1", 443, true, "observer");
            observer.Login("admin", "secret");
            // TrySetResult keeps only the first delivered event and ignores any later ones.
            var received = new TaskCompletionSource<Event>();
            observer.SubscribeToEventsByType(e => received.TrySetResult(e), new List<Situation>());
            var newEvent = new VxNewEvent { SituationType = Const.SituationTypeAuthorized, GeneratorDeviceId = Const.PelrarixGeneratorDeviceId, SourceDeviceId = "cam-1", Time = DateTime.UtcNow };
            newEvent.Properties.Add(new KeyValuePair<string, string>(Const.NameKey, "1234ABC"));
            await svc.InjectEvent(newEvent);

            var injected = await TestWait.For(received.Task);
            Assert.Equal(Const.SituationTypeAuthorized, injected.SituationType);
            Assert.Equal("cam-1", injected.SourceDeviceId);
            Assert.Contains(new KeyValuePair<string, string>(Const.NameKey, "1234ABC"), injected.Properties);

            var offline = new TaskCompletionSource<bool>();
            // The handler is attached before the state goes offline, so the change cannot be
            // missed.
            svc.ConnectionChanged += (sender, online) => { if (!online) offline.TrySetResult(true); };
            ServerState.Current.IsOnline = false;
            await TestWait.For(offline.Task);
            Assert.False(svc.IsLoggedIn);
            observer.Dispose();
        }

        /// <summary>
        /// A valid licence succeeds. An expired licence inside its grace period still connects but
        /// reports TrialPeriodExpired. An expired grace period refuses with GraceLicenseExpired,
        /// and a wrong password gives Failure.
        /// </summary>
        [Theory]
        [InlineData("secret", "\"2099-01-01T00:00:00Z\"", "null", true, Value.Success)]
        [InlineData("secret", "\"2000-01-01T00:00:00Z\"", "\"2099-01-01T00:00:00Z\"", true, Value.TrialPeriodExpired)]
        [InlineData("secret", "\"2000-01-01T00:00:00Z\"", "\"2000-02-01T00:00:00Z\"", false, Value.GraceLicenseExpired)]
        [InlineData("wrong", "\"2099-01-01T00:00:00Z\"", "null", false, Value.Failure)]
        public async Task TestConnectionAcceptsOnlyAValidLoginOrItsGracePeriod(string password, string licence, string grace, bool connects, Value result)
        {
            ServerState.Current = System(licence, grace);
            var svc = new VxApiSvc();

            Assert.Equal(connects, await svc.TestVxConnection(new VxInfo(Admin) { Password = password }));
            Assert.Equal(result, svc.TestConnectionLoginResult);
            // The grace date has year 2099 exactly in the TrialPeriodExpired row; in the
            // GraceLicenseExpired row it is 2000, so the comparison is false there.
            Assert.Equal(result == Value.TrialPeriodExpired, svc.TestConnectionGraceLicenseExpirationTime.Year == 2099);
        }
    }

    internal static class TestWait
    {
        public static async Task<T> For<T>(Task<T> task)
        {
            // WhenAny completes with whichever task finishes first. Awaiting the task again
            // returns its result or rethrows its exception.
            Assert.True(await Task.WhenAny(task, Task.Delay(TimeSpan.FromSeconds(10))) == task, "timed out");
            return await task;
        }
    }
}
