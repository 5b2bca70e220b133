/*
 * A Unity container extension that registers the window manager, modal dialog, Vx and Pelrarix
 * services with container-controlled lifetimes. As a result, each resolve from that container
 * returns one shared instance.
 */
using System.Windows;

using Unity;
using Unity.Extension;
using Unity.Lifetime;

using Dranetia.Phoenix.Common.Services.ModalDialog;
using Dranetia.Phoenix.Common.Threading;
using Dranetia.Phoenix.Common.Windows;

using DalriMex.Services.PelrarixApiMgr;
using DalriMex.Services.VxApi;

namespace SyreVik.Utils
{
    public class RegisterTypes : UnityContainerExtension
    {
        protected override void Initialize()
        {
            // register types with unity container
            Container
                .RegisterType<ICommonGlobalWindowManager, CommonGlobalWindowManager>(new ContainerControlledLifetimeManager())
                .RegisterType<IModalDialogService, ModalDialogService>(new ContainerControlledLifetimeManager())
                .RegisterType<IVxApiSvc, VxApiSvc>(new ContainerControlledLifetimeManager())
                .RegisterType<IPelrarixApiMgrSvc, PelrarixApiMgrSvc>(new ContainerControlledLifetimeManager())
                .RegisterInstance<IDispatcher>(new ApplicationDispatcher(Application.Current.Dispatcher));
        }
    }
}
