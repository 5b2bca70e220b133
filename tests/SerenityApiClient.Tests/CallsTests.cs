/*
 * Each test calls CheckAsync with a user, an optional password, an optional change to the parsed
 * sup-data.json and an optional API version. CheckAsync writes the changed data to a temp file and
 * serves it from a VideoServer on a free loopback port. It runs Calls.Authenticate, then CheckSUP,
 * and returns both outcomes as a pair. The cases cover sign-in by role, the edit link on an
 * unconfigured system, and plan validity under API versions 5.0, 5.2 and the default.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SerenityServer;
using Shared;
using Xunit;

namespace SerenityApiClient.Tests
{
    /// <summary>
    /// Authenticate and CheckSUP on one Calls, as SUPCheck runs them, against the video-server
    /// stand-in serving sup-data.json (an enterprise system on API 5.7 with a plan until 2099),
    /// changed per case.
    /// </summary>
    public class CallsTests
    {
        /// <summary>
        /// A past timestamp written over expiration fields to make a plan or feature lapse.
        /// </summary>
        private const string Expired = "2000-01-01T00:00:00Z";

        [Fact]
        public async Task AuthenticateLetsInAdminAndTheAdministratorRoleOnly()
        {
            // With no password given, CheckAsync uses the user name plus "-pass", so these are the
            // right credentials.
            Assert.True((await CheckAsync("admin")).Authenticated);
            Assert.True((await CheckAsync("manager")).Authenticated);
            // Operator fails even with the right password.
            Assert.False((await CheckAsync("operator")).Authenticated);
            // A wrong password fails for a user who otherwise passes.
            Assert.False((await CheckAsync("manager", "wrong")).Authenticated);
        }

        [Fact]
        public async Task OnAnUnconfiguredSystemTheEditRightDecides()
        {
            // Marking the license unconfigured is not enough for operator to get in.
            Assert.False((await CheckAsync("operator", change: d => d["resources"]["/license"]["system_type"] = "unconfigured")).Authenticated);
            // With the system's edit link added, the same operator does get in.
            Assert.True((await CheckAsync("operator", change: d =>
            {
                d["resources"]["/license"]["system_type"] = "unconfigured";
                d["system"]["_links"]["edit"] = "/system";
            })).Authenticated);
            // Setting the cluster status, rather than the license system type, together with the
            // edit link also lets operator in.
            Assert.True((await CheckAsync("operator", change: d =>
            {
                d["resources"]["/cluster"]["status"] = "unconﬁgured";
                d["system"]["_links"]["edit"] = "/system";
            })).Authenticated);
        }

        [Fact]
        public async Task From52OnOnlyAnUnexpiredPlanPasses()
        {
            // The unchanged data passes, while an expired plan or a removed plan link each fail.
            Assert.True((await CheckAsync("manager")).ValidSup);
            Assert.False((await CheckAsync("manager", change: d => d["resources"]["/license/sup"]["expiration"] = Expired)).ValidSup);
            Assert.False((await CheckAsync("manager", change: d => ((JObject)d["resources"]["/license"]["_links"]).Remove("/dranetia/rel/sup"))).ValidSup);
        }

        [Fact]
        public async Task On52AnEvaluationLicencePassesWithAnExpiredPlan()
        {
            // Shared by both cases so that they differ only in the activation id.
            Action<JObject> expired = d => d["resources"]["/license/sup"]["expiration"] = Expired;
            // Limiting the server to 5.2 runs the 5.2 rule: an expired plan alone fails.
            Assert.False((await CheckAsync("manager", change: expired, version: "5.2")).ValidSup);
            Assert.True((await CheckAsync("manager", change: d =>
            {
                expired(d);
                // The first feature's activation id is changed; with it, the same expired plan
                // passes.
                d["resources"]["/license"]["features"][0]["activation_id"] = "E2-EVAL";
            }, version: "5.2")).ValidSup);
        }

        [Fact]
        public async Task Before52UnexpiredSupFeaturesPass()
        {
            // Removes the plan link and adds a feature named SUP with the given expiration, so
            // under 5.0 only that feature's date decides.
            Action<JObject, string> supFeature = (d, expiration) =>
            {
                ((JObject)d["resources"]["/license"]["_links"]).Remove("/dranetia/rel/sup");
                ((JArray)d["resources"]["/license"]["features"]).Add(JObject.FromObject(new
                {
                    _type = "Feature", id = "f-2", name = "SUP", count = 2, activation_id = "act-2", expiration
                }));
            };
            Assert.True((await CheckAsync("manager", change: d => supFeature(d, "2099-12-31T00:00:00Z"), version: "5.0")).ValidSup);
            Assert.False((await CheckAsync("manager", change: d => supFeature(d, Expired), version: "5.0")).ValidSup);
        }

        /// <summary>
        /// Serves the changed data on a free port (only the given API version, if one is named)
        /// and runs the two calls; CheckSUP only after a successful Authenticate.
        /// </summary>
        private static async Task<(bool Authenticated, bool ValidSup)> CheckAsync(string user, string password = null,
            Action<JObject> change = null, string version = null)
        {
            // The file is read afresh on each call, so one case's changes never reach another.
            var data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sup-data.json")));
            change?.Invoke(data);
            // A temp file is used because VideoServer takes a file path, not a JObject.
            var dataFile = Path.GetTempFileName();
            File.WriteAllText(dataFile, data.ToString());
            var port = FreePort().ToString();
            // AcceptedVersions stays null when no version is named.
            using (var server = new VideoServer(int.Parse(port), dataFile) { AcceptedVersions = version == null ? null : new[] { version } })
            using (var logger = new Logger(Path.Combine(Path.GetTempPath(), "SerenityApiClient.Tests.log")))
            {
                server.Start();
                var calls = new Calls(logger);
                var authenticated = await calls.Authenticate(user, password ?? user + "-pass", "127.0.0.1", port);
                // The && skips CheckSUP when Authenticate fails, and ValidSup is then false.
                var validSup = authenticated && await calls.CheckSUP(user, password ?? user + "-pass", "127.0.0.1", port);
                File.Delete(dataFile);
                return (authenticated, validSup);
            }
        }

        /// <summary>
        /// Port 0 asks the OS for an unused port. The listener is stopped so that VideoServer can
        /// bind that port.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
