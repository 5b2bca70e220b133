// Stand-in for the out-of-process WPF element host (not served; a host program is not rebuilt here). The
// real host starts a child process for the element's assembly and shows its element across the process
// border; this one loads the child assembly into the calling process and calls its entry point directly.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using RedGate.AppHost.Interfaces;

namespace RedGate.AppHost.Interfaces
{
    /// <summary>Implemented by the child assembly: makes the element the host shows.</summary>
    public interface IOutOfProcessEntryPoint
    {
        FrameworkElement CreateElement(IAppHostServices services);
    }

    /// <summary>Handed by the host to the child: the services the child may ask for.</summary>
    public interface IAppHostServices
    {
        T GetService<T>() where T : class;
    }
}

namespace RedGate.AppHost.Server
{
    public interface IChildProcessHandle
    {
        FrameworkElement CreateElement(IAppHostServices services);
    }

    public class ChildProcessFactory
    {
        /// <summary>
        /// Loads assemblyName from the host's folder and creates its entry point. The two flags choose how
        /// the real host starts the child process; with no child process here they change nothing.
        /// </summary>
        public IChildProcessHandle Create(string assemblyName, bool firstFlag, bool secondFlag)
        {
            var assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assemblyName));
            var entryPointType = assembly.GetExportedTypes()
                .First(t => typeof(IOutOfProcessEntryPoint).IsAssignableFrom(t) && !t.IsAbstract);
            return new ChildProcessHandle((IOutOfProcessEntryPoint)Activator.CreateInstance(entryPointType));
        }

        private class ChildProcessHandle : IChildProcessHandle
        {
            private readonly IOutOfProcessEntryPoint _entryPoint;

            public ChildProcessHandle(IOutOfProcessEntryPoint entryPoint)
            {
                _entryPoint = entryPoint;
            }

            public FrameworkElement CreateElement(IAppHostServices services)
            {
                return _entryPoint.CreateElement(services);
            }
        }
    }
}
