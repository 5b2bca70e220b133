using System;
using System.Collections.Generic;
using Dranetia.Phoenix.PluginHostInterfaces;

namespace EvviNo.Tests
{
    /// <summary>
    /// The client host's part: its session with the video server (on this machine) and a record of
    /// what the panel asks of its overlay and of the host.
    /// </summary>
    internal class TestHost : IHost, IOCCHostSerenity, IOCCHostOverlay
    {
        public readonly List<string> Calls = new List<string>();

        public int HostProcessId => 1;

        public object GetService(Type serviceType) => serviceType.IsInstanceOfType(this) ? this : null;

        public string GetAuthToken() => "token-1";

        public string GetBaseURI() => "https://127.0.0.1:8443/";

        public void SetOverlayAnchor(Enum anchor, int edgePercent, int minimumWidth, int maximumWidth) =>
            Calls.Add($"anchor {anchor} {edgePercent} {minimumWidth} {maximumWidth}");

        public void RequestClose() => Calls.Add("close");

        public void ReportFatalError(string userMessage, string fullExceptionText) { }

        public void RequestFullScreen() { }

        public void ReturnFromFullScreen() { }
    }
}
