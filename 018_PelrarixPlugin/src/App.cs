using System;
using System.Windows;
using Prism.Ioc;
using Prism.Unity;

namespace PelrarixPlugin
{
    /// <summary>
    /// The plug-in run on its own, without the client host: its root view in a window.
    /// </summary>
    internal class App : PrismApplication
    {
        [STAThread]
        public static void Main()
        {
            new App().Run();
        }

        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            Bootstrapper.RegisterTypes(containerRegistry);
        }

        protected override Window CreateShell()
        {
            return new Window { Title = "Pelrarix", Width = 1024, Height = 768, Content = Bootstrapper.CreatePrimaryView(Container) };
        }
    }
}
