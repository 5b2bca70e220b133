// Stand-in for Prism's Prism.Ioc.IContainerRegistry (Prism is not served): the registration side of
// the container; Prism.Unity.UnityContainerExtension hands it on to the served Unity container.
namespace Prism.Ioc
{
    public interface IContainerRegistry
    {
        /// <summary>
        /// Everyone who resolves TFrom shares one TTo, made on first use.
        /// </summary>
        void RegisterSingleton<TFrom, TTo>() where TTo : TFrom;

        /// <summary>
        /// Everyone who resolves TInterface gets the given instance.
        /// </summary>
        void RegisterInstance<TInterface>(TInterface instance);
    }
}
