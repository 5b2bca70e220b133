using System;
using System.IO;
using System.Threading.Tasks;
using DalriMex.Extensions;
using DalriMex.Services.VxApi;
using PelrarixPlugin.Services.PluginHost;
using VxSdkNet.StandIn;
using Xunit;

namespace PelrarixPlugin.Tests
{
    public class StandAloneLoginTests
    {
        /// <summary>
        /// The stand-alone start logs in with what PluginHostSvc gives; the README runs it on this system file.
        /// </summary>
        [Fact]
        public async Task TheStandAloneStartLogsInOnTheReadmeSystemFile()
        {
            ServerState.Current = ServerState.FromJson(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vx-system.json")));
            var vxApi = new VxApiSvc();
            var vxInfo = await new PluginHostSvc().GetVxInfo();

            await vxApi.LoginForever(vxInfo);

            Assert.True(await new Func<bool>(() => vxApi.IsLoggedIn).WaitForTruth(TimeSpan.FromSeconds(10)));
            Assert.Equal("127.0.0.1", vxInfo.Host);
            await vxApi.Logout();
        }
    }
}
