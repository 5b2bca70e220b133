/*
 * Registers the common services with a Unity container: the modal dialog and foreground app
 * services, plus an assembly-based version provider under the name "AssemblyVersion". Each uses a
 * ContainerControlledLifetimeManager, so the container hands out one shared instance per
 * registration.
 */
using System.Reactive.Concurrency;
using Dranetia.Phoenix.Common.Infrastructure;
using Dranetia.Phoenix.Common.Interfaces;
using Dranetia.Phoenix.Common.Services.ModalDialog;
using Dranetia.Phoenix.Common.Services.ForegroundApp;
using Unity;
using Unity.Lifetime;

namespace Dranetia.Phoenix.Common.Modules
{
    public class CommonServicesModule : IModule
    {
        public void RegisterTypes(IUnityContainer container)
        {
            container.RegisterType<IModalDialogService, ModalDialogService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IForegroundAppService, ForegroundAppService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IVersionInformationProvider, AssemblyVersionInformationProvider>("AssemblyVersion", new ContainerControlledLifetimeManager());
        }
    }
}
