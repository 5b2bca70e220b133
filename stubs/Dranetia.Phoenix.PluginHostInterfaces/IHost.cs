// Stand-in for the client host program's plug-in API (Dranetia.Phoenix.PluginHostInterfaces; the host
// is not rebuilt): the host object handed to a plug-in. Its services are asked for through
// IServiceProvider.GetService, as ServiceProviderUtil does.
using System;

namespace Dranetia.Phoenix.PluginHostInterfaces
{
    public interface IHost : IServiceProvider
    {
        int HostProcessId { get; }

        void ReportFatalError(string userMessage, string fullExceptionText);

        void RequestClose();

        void RequestFullScreen();

        void ReturnFromFullScreen();
    }
}
