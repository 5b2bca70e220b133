// Stand-in for Prism's Prism.Ioc.IContainerProvider (Prism is not served): the resolving side of
// the container; Prism.Unity.UnityContainerExtension hands it on to the served Unity container.
using System;

namespace Prism.Ioc
{
    public interface IContainerProvider
    {
        T Resolve<T>();

        object Resolve(Type type);
    }
}
