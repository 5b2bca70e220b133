/*
 * Tests the settings service singleton against its real config.xml under the common application
 * data folder. Every test reaches the same SettingsSvc.Instance, so values set in one test are
 * still present in the next. Each test deletes the file before its final assertions, so the file
 * is removed even when those assertions fail. The tests cover reading saved values back with the
 * passwords not in plain text, and keeping a damaged file unchanged. A last test checks that the
 * server address validator answers within a bound.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using DalriMex.Models;
using DalriMex.Services.Settings;
using DalriMex.Services.VxApi.Types;
using DalriMex.Utils;
using Xunit;

namespace DalriMex.Tests
{
    public class SettingsSvcTests
    {
        [Fact]
        public void SavedSettingsReadBackWithPasswordsProtected()
        {
            var svc = SettingsSvc.Instance;
            svc.SetVxSettings(new VxInfo { Host = "127.0.0.1", Port = 8443, Username = "operator", Password = "vx-secret" });
            svc.SetPelrarixServer(new PelrarixServerModel("http://127.0.0.1:8091", "api-secret", false));
            var config = svc.GetConfig();
            config.LogLevel = Const.LogLevels.Warning;
            // The saved Warning level reads back as the video SDK's Level_Warning.
            Assert.True(svc.SaveConfig(config));

            var vx = svc.GetVxSettings();
            // Port is boxed as ushort because object equality compares both the type and the
            // value.
            Assert.Equal(new object[] { "127.0.0.1", (ushort)8443, "operator", "vx-secret" }, new object[] { vx.Host, vx.Port, vx.Username, vx.Password });
            var server = svc.GetPelrarixServer();
            Assert.Equal(new[] { "http://127.0.0.1:8091", "api-secret" }, new[] { server.Address, server.ApiKey });
            Assert.Equal(VxSdkNet.LogLevel.Value.Level_Warning, svc.GetVxLogLevel());

            var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Dranetia", "SyreVik", "config.xml");
            var xml = File.ReadAllText(file);
            File.Delete(file);
            // The passwords read back intact, yet neither appears in the XML, so they are stored
            // in another form.
            Assert.DoesNotContain("vx-secret", xml);
            Assert.DoesNotContain("api-secret", xml);
        }

        [Fact]
        public void AFileThatCannotBeReadIsNotOverwrittenWithDefaults()
        {
            var svc = SettingsSvc.Instance;
            svc.SetVxSettings(new VxInfo { Host = "127.0.0.1", Port = 8443, Username = "operator", Password = "vx-secret" });
            var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Dranetia", "SyreVik", "config.xml");
            // As while another save is writing it.
            var half = File.ReadAllText(file).Substring(0, 100);
            // The first 100 characters stand for a half-written file; Substring throws if the
            // saved file is shorter.
            File.WriteAllText(file, half);

            // Saving an unrelated setting must leave the damaged file exactly as it was.
            svc.SetClientPort(9000);

            var after = File.ReadAllText(file);
            File.Delete(file);
            Assert.Equal(half, after);
        }

        [Fact]
        public void ALongHostNameWithABadLastCharacterIsRefusedAtOnce()
        {
            // Run on a pool thread so the wait can be bounded: after 5 seconds Wait returns false
            // and the test fails without waiting for the check to finish.
            var check = Task.Run(() => ServerAddressFormatValidator.IsValid(new string('a', 40) + "_"));

            Assert.True(check.Wait(TimeSpan.FromSeconds(5)));
            Assert.False(check.Result);
        }
    }
}
