// Stand-in for Prism's Prism.Modularity.IModule (Prism is not served): a library's share of the
// registrations, added by the program that loads it.
using Prism.Ioc;

namespace Prism.Modularity
{
    public interface IModule
    {
        void RegisterTypes(IContainerRegistry containerRegistry);

        /// <summary>
        /// Called after every module has registered its types.
        /// </summary>
        void OnInitialized(IContainerProvider containerProvider);
    }
}
