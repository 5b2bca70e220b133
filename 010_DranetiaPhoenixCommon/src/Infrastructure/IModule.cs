using Unity;

namespace Dranetia.Phoenix.Common.Infrastructure
{
    /// <summary>
    /// Unity module interface
    /// </summary>
    public interface IModule
    {
        /// <summary>
        /// Called to register this module's types in the shared container.
        /// </summary>
        void RegisterTypes(IUnityContainer container);
    }
}
