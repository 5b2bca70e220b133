// Stand-in for Prism's Prism.Unity.PrismApplication (Prism is not served; WPF only): a WPF program's
// start on a Unity container. At start-up it makes the container (with Prism's event aggregator
// and region manager), points the CommonServiceLocator at it, lets the program register its types,
// and shows the shell that CreateShell returns as the main window.
using System.Windows;
using CommonServiceLocator;
using Prism.Ioc;
using Unity;

namespace Prism.Unity
{
    public abstract class PrismApplication : Application
    {
        public IContainerProvider Container { get; private set; }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var unityContainer = new UnityContainer();
            var containerExtension = new UnityContainerExtension(unityContainer);
            Container = containerExtension;

            var serviceLocator = new UnityServiceLocatorAdapter(unityContainer);
            ServiceLocator.SetLocatorProvider(() => serviceLocator);

            RegisterTypes(containerExtension);

            var shell = CreateShell();
            if (shell != null)
            {
                MainWindow = shell;
                shell.Show();
            }
        }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected abstract Window CreateShell();
    }
}
