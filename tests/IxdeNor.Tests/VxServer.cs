/*
 * Builds one in-memory video system per test by serializing an anonymous object to JSON and
 * parsing it into ServerState.Current. The system holds one user, one video data source with one
 * clip, four situation types and whatever events the caller supplies. Event builds those event
 * objects. NewService then resolves IVxSdkSvc from CommonModule's registrations. Test
 * parallelization is turned off for the assembly because ServerState.Current is a single static
 * that each Seed replaces whole, so concurrent tests would overwrite each other's system.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CPPCli.StandIn;
using IxdeNor;
using IxdeNor.Services.VxSdk;
using Newtonsoft.Json;
using Prism.Unity;
using Unity;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxdeNor.Tests
{
    /// <summary>
    /// Seeds the in-memory video server of the CPPCli stand-in and builds IVxSdkSvc as the program
    /// does, through CommonModule.
    /// </summary>
    internal static class VxServer
    {
        // The operator of the video-server stand-in's data too, whose clip snapshots 001 reads with these credentials.
        public const string User = "operator";
        /// <summary>
        /// Seed stores this as the user's Password through the anonymous-type shorthand, so a login
        /// with User and Password matches the seeded user.
        /// </summary>
        public const string Password = "operator-pass";

        /// <summary>
        /// A null snapshotEndpoint is still written into the clip, as a JSON null.
        /// </summary>
        public static void Seed(IEnumerable<object> events, string snapshotEndpoint = null)
        {
            // One timestamp keeps the dates consistent: the license expires a day after it, and
            // the clip runs from two hours before it up to it.
            var now = DateTime.UtcNow;
            // Going through JSON means the anonymous property names must match what
            // ServerState.FromJson reads.
            ServerState.Current = ServerState.FromJson(JsonConvert.SerializeObject(new
            {
                LicenseExpirationTime = now.AddDays(1),
                Users = new[] { new { Name = User, Password, AuthToken = "token-1" } },
                DataSources = new[]
                {
                    new
                    {
                        // Event tags each event with DataSourceId "cam-1", which ties it to this
                        // source.
                        Id = "cam-1", Name = "Gate", Type = "Video",
                        Clips = new[] { new { StartTime = now.AddHours(-2), EndTime = now, SnapshotEndpoint = snapshotEndpoint } }
                    }
                },
                Situations = new[]
                {
                    new { Type = "pelnonix/intrusion", Name = "Intrusion", Severity = 2, IsAckNeeded = true },
                    new { Type = "pelnonix/loitering", Name = "Loitering", Severity = 4, IsAckNeeded = true },
                    new { Type = "pelnonix/object_detected", Name = "Object", Severity = 6, IsAckNeeded = true },
                    new { Type = "external/door", Name = "Door", Severity = 3, IsAckNeeded = true }
                },
                Events = events
            }));
        }

        /// <summary>
        /// Severity is fixed at 2 whatever the type, so severity comes from the situation list, not
        /// from the caller.
        /// </summary>
        public static object Event(string id, string type, string ackState, DateTime time)
        {
            return new
            {
                Id = id, SituationType = type, Time = time, Severity = 2, AckState = ackState,
                Properties = new[] { new KeyValuePair<string, string>("DataSourceId", "cam-1") }
            };
        }

        /// <summary>
        /// Each call builds a new container, so no registrations carry over from one call to the
        /// next.
        /// </summary>
        public static IVxSdkSvc NewService()
        {
            var container = new UnityContainerExtension(new UnityContainer());
            new CommonModule().RegisterTypes(container);
            return container.Resolve<IVxSdkSvc>();
        }

        /// <summary>
        /// Waits for a condition that a worker thread makes true.
        /// </summary>
        public static async Task<bool> Eventually(Func<bool> condition)
        {
            // At most 100 checks, 50 ms apart, which is a wait of about 5 seconds.
            for (var i = 0; i < 100 && !condition(); i++)
            {
                await Task.Delay(50);
            }

            // A last check counts a condition that became true during the final delay; on timeout
            // the result is false, with no exception.
            return condition();
        }
    }
}
