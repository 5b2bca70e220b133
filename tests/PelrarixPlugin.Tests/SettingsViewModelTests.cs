/*
 * Tests SettingsViewModel writing and reading the config file and, on save, connecting
 * Client.Instance to the settings service. The constructor hosts SettingsSvc.Instance over WCF on
 * a free loopback port and points the service locator at a new Unity container. Dispose
 * disconnects the shared client, aborts the host and deletes the config file, so the next test
 * starts without a saved file. ConfigFile is one fixed path under the common application data
 * folder, the same for every test.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading.Tasks;
using CommonServiceLocator;
using DalriMex.Services.Settings;
using Dranetia.Phoenix.Common.Util;
using PelrarixPlugin.Models;
using PelrarixPlugin.ViewModels;
using Prism.Regions;
using Prism.Unity;
using Unity;
using Xunit;

namespace PelrarixPlugin.Tests
{
    /// <summary>
    /// The middleware's settings service is hosted here as the bridge program hosts it (net.tcp,
    /// no security, identity SyreVik), on 127.0.0.1.
    /// </summary>
    public class SettingsViewModelTests : IDisposable
    {
        /// <summary>
        /// The file the view models write and read, as the assertions on its contents show.
        /// </summary>
        private static readonly string ConfigFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Dranetia", "PelrarixPlugin", "config.xml");
        private readonly ServiceHost _middleware;
        private readonly int _port;

        public SettingsViewModelTests()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 lets the OS choose a free port; the listener is stopped so the service host
            // can take it.
            _port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var uri = new Uri($"net.tcp://127.0.0.1:{_port}/SyreVik");
            _middleware = new ServiceHost(SettingsSvc.Instance, uri);
            // An empty relative address puts the endpoint at the base URI itself.
            var endpoint = _middleware.AddServiceEndpoint(typeof(ISettingsSvc), new NetTcpBinding(SecurityMode.None), string.Empty);
            endpoint.Address = new EndpointAddress(uri, EndpointIdentity.CreateDnsIdentity("SyreVik"));
            _middleware.Open();

            var container = new UnityContainer();
            new UnityContainerExtension(container);
            var serviceLocator = new UnityServiceLocatorAdapter(container);
            // From here on, every lookup through ServiceLocator goes to this adapter.
            ServiceLocator.SetLocatorProvider(() => serviceLocator);
        }

        public void Dispose()
        {
            // Client.Instance is one object shared by all tests, so it is disconnected and waited
            // on before the host goes away.
            Client.Instance.Disconnect().Wait();
            // Abort closes the host at once instead of waiting for open sessions as Close would.
            _middleware.Abort();
            File.Delete(ConfigFile);
        }

        [Fact]
        public async Task SaveWritesTheSettingsAndConnectsTheClientToTheNewMiddlewareHost()
        {
            var viewModel = new SettingsViewModel();
            // Called before the fields are edited, as navigating to the view would.
            viewModel.OnNavigatedTo(new NavigationContext(null));
            var connection = new TaskCompletionSource<ErrorTypes>();
            // The first ConnectionChanged report completes the source; ErrorTypes.None means the
            // connection succeeded.
            Client.Instance.ConnectionChanged += (sender, error) => connection.TrySetResult(error);
            viewModel.PelrarixUrl = "http://127.0.0.1:8091";
            viewModel.MiddlewareHost = "127.0.0.1";
            viewModel.MiddlewarePort = _port;

            // The password reaches the command as its parameter wrapped in SimpleMaskedText, not
            // through a property.
            viewModel.SaveCmd.Execute(new SimpleMaskedText("web-secret"));

            var saved = BaseViewModel.ReadConfig();
            Assert.Equal(new object[] { "http://127.0.0.1:8091", "127.0.0.1", _port, "web-secret" }, new object[] { saved.PelrarixUrl, saved.MiddlewareHost, saved.MiddlewarePort, saved.PelrarixPassword });
            // The connection report must arrive within 20 seconds, or the test fails with "no
            // connection".
            Assert.True(await Task.WhenAny(connection.Task, Task.Delay(TimeSpan.FromSeconds(20))) == connection.Task, "no connection");
            Assert.Equal(ErrorTypes.None, await connection.Task);
            // Models of 010 types do not cross WCF under Mono (their assembly names a WPF attribute), so
            // the call that proves the link returns a plain value.
            Assert.Equal(SettingsSvc.Instance.GetClientPort(), Client.Instance.Channel.GetClientPort());
        }

        [Fact]
        public void ThePasswordIsSavedProtectedAndOneSavedPlainStillReads()
        {
            var viewModel = new SettingsViewModel();

            Assert.True(viewModel.WriteConfig(new SettingsModel { PelrarixUrl = "http://127.0.0.1:8091", PelrarixPassword = "web-secret" }));

            // The clear-text password does not occur anywhere in the written file.
            Assert.DoesNotContain("web-secret", File.ReadAllText(ConfigFile));
            Assert.Equal("web-secret", BaseViewModel.ReadConfig().PelrarixPassword);

            // A file written by hand with a clear-text password element is still read back as it
            // stands.
            File.WriteAllText(ConfigFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?><SettingsModel><PelrarixUrl>http://127.0.0.1:8091</PelrarixUrl><PelrarixPassword>old-secret</PelrarixPassword></SettingsModel>");
            var saved = BaseViewModel.ReadConfig();
            Assert.Equal(new[] { "http://127.0.0.1:8091", "old-secret" }, new[] { saved.PelrarixUrl, saved.PelrarixPassword });
        }

        [Fact]
        public void SaveRefusesAnInvalidHostOrUrl()
        {
            var viewModel = new SettingsViewModel();
            viewModel.OnNavigatedTo(new NavigationContext(null));
            // The ftp scheme and a host with spaces are both rejected, and nothing is written.
            viewModel.PelrarixUrl = "ftp://127.0.0.1";
            viewModel.MiddlewareHost = "not a host";

            viewModel.SaveCmd.Execute(new SimpleMaskedText("web-secret"));

            Assert.True(viewModel.IsPelrarixUrlInvalid);
            Assert.True(viewModel.IsMiddlewareHostInvalid);
            Assert.False(File.Exists(ConfigFile));
        }
    }
}
