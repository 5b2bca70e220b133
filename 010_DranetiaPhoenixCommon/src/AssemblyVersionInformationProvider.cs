using System.Reflection;
using Dranetia.Phoenix.Common.Interfaces;

namespace Dranetia.Phoenix.Common
{
    /// <summary>
    /// Gives the version of the running program (its entry assembly), or of this library when
    /// there is no entry assembly.
    /// </summary>
    public class AssemblyVersionInformationProvider : IVersionInformationProvider
    {
        public string GetVersion()
        {
            var assembly = Assembly.GetEntryAssembly() ?? typeof(AssemblyVersionInformationProvider).Assembly;
            return assembly.GetName().Version.ToString();
        }
    }
}
