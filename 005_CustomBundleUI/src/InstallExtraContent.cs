/*
 * Registers InstallFinishExtraContentViewModel as the singleton IInstallFinishExtraContent in the
 * Windsor container, so every resolve shares one instance.
 */
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using CustomBundleUI.ViewModels;
using Installer.UI.Contracts;

namespace CustomBundleUI
{
    public class InstallExtraContent : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register(Component.For<IInstallFinishExtraContent>()
                .ImplementedBy<InstallFinishExtraContentViewModel>()
                .LifestyleSingleton());
        }
    }
}
