/*
 * Stands in for the plugin host as a minimal IHost. It offers no services, reports process id 0,
 * logs fatal errors through NLog, shuts down the WPF application on close requests and ignores
 * full-screen requests.
 */
using System;
using NLog;
using Dranetia.Phoenix.PluginHostInterfaces;

namespace EvviNo.Types
{
    class FakeHost : IHost
    {
        #region Members
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        #endregion Members

        #region Properties
        public int HostProcessId => 0;
        #endregion Properties

        #region Methods
        public object GetService(Type serviceType)
        {
            return null;
        }

        public void ReportFatalError(string userMessage, string fullExceptionText)
        {
            Log.Error($"{userMessage} {fullExceptionText}");
        }

        public void RequestClose()
        {
            System.Windows.Application.Current.Shutdown();
        }

        public void RequestFullScreen() { }

        public void ReturnFromFullScreen() { }
        #endregion Methods
    }
}
