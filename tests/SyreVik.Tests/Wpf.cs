using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace SyreVik.Tests
{
    /// <summary>
    /// Mono has no WPF: stubs/WpfStandIn stands in for the types the middleware's non-visual path names, and the
    /// application's dispatcher runs on a thread of its own, as the program's UI thread.
    /// </summary>
    internal static class Wpf
    {
        static Wpf()
        {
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
