// Test stand-in for the WPF types that the middleware's non-visual path names: the status screen's
// connection handlers re-evaluate its commands on Application.Current.Dispatcher, and the WPF RelayCommand
// asks CommandManager to requery. Mono has no WPF, so Wpf.Start hands this assembly over when
// PresentationFramework or PresentationCore is asked for, and runs the application's dispatcher on a
// thread of its own, as the program's UI thread. No window is shown (dialogs are not tested).
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace System.Windows
{
    public class Application : DispatcherObject
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }
    }
}

namespace System.Windows.Input
{
    public static class CommandManager
    {
        public static void InvalidateRequerySuggested()
        {
        }
    }
}

namespace SyreVik.Tests
{
    internal static class Wpf
    {
        static Wpf()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
                args.Name.StartsWith("PresentationFramework,") || args.Name.StartsWith("PresentationCore,") ? typeof(Wpf).Assembly : null;
            var started = new TaskCompletionSource<bool>();
            new Thread(() =>
            {
                new System.Windows.Application();
                started.SetResult(true);
                Dispatcher.Run();
            }) { IsBackground = true }.Start();
            started.Task.Wait();
        }

        public static void Start()
        {
        }
    }
}
