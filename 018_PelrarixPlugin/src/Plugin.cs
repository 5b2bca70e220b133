using CommonServiceLocator;
using DalriMex.Extensions;
using DalriMex.Services.VxApi;
using Dranetia.Phoenix.PluginHostInterfaces;
using Prism.Unity;
using Unity;

namespace PelrarixPlugin
{
    /// <summary>
    /// The entry the client host calls: it keeps the host, builds the container and hands back the
    /// plug-in's root view.
    /// </summary>
    public class Plugin : IPlugin
    {
        public string PluginId => Const.PluginId;

        public string PluginKey => Const.PluginKey;

        public object CreateElement(IHost host)
        {
            Utils.PluginHost = host;

            var unityContainer = new UnityContainer();
            var container = new UnityContainerExtension(unityContainer);
            var serviceLocator = new UnityServiceLocatorAdapter(unityContainer);
            ServiceLocator.SetLocatorProvider(() => serviceLocator);

            Bootstrapper.RegisterTypes(container);
            return Bootstrapper.CreatePrimaryView(container);
        }

        /// <summary>
        /// Leaves the middleware and the video server.
        /// </summary>
        public void Shutdown()
        {
            Client.Instance.Disconnect().RunAsync();
            ServiceLocator.Current.GetInstance<IVxApiSvc>().Logout().RunAsync();
        }
    }
}
